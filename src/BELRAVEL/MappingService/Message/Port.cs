/*
 * Describes one port as Name and StreamId child elements, and serves as the item type of the Port
 * list on Object in this namespace.
 */
namespace Bravilio.BELRAVEL.MappingService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELMappingServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELMappingServiceMessage.xsd")]
    public class Port {
        
        private string nameField;
        
        private string streamIdField;

        [global::System.Xml.Serialization.XmlElementAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <summary>
        /// StreamId is plain text: no format is checked and no link to an existing stream is
        /// checked here, and a null value drops the element.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute()]
        public string StreamId {
            get {
                return this.streamIdField;
            }
            set {
                this.streamIdField = value;
            }
        }
    }
}
