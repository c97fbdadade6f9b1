/*
 * Models one mapped object as an element that holds its oid text followed by any number of Port
 * elements, each built from the Port type of this namespace. The Port items sit directly under the
 * object element, with no wrapping list element.
 */
namespace Bravilio.BELRAVEL.MappingService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELMappingServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELMappingServiceMessage.xsd")]
    public class Object {
        
        private string oidField;
        
        private Port[] portField;

        /// <summary>
        /// The element name matches the property's case exactly, &lt;oid&gt;, so an &lt;OID&gt;
        /// element in incoming XML would not bind to this property.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute()]
        public string oid {
            get {
                return this.oidField;
            }
            set {
                this.oidField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute("Port")]
        public Port[] Port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
            }
        }
    }
}
