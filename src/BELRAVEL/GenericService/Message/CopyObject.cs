/*
 * Models a generic-service copy request that holds one OID attribute.
 */
namespace Bravilio.BELRAVEL.GenericService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELGenericServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELGenericServiceMessage.xsd")]
    public class CopyObject {
        
        private string oIDField;

        /// <summary>
        /// XmlRoot gives no element name, so the root element is named CopyObject after the class,
        /// and renaming the class would change the XML that is read and written.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string OID {
            get {
                return this.oIDField;
            }
            set {
                this.oIDField = value;
            }
        }
    }
}
