/*
 * Refers to one object of the PFD service by its ServerReference alone, written as an attribute on
 * an otherwise empty element, for example <Object ServerReference="X1" /> in the PFD message
 * namespace.
 */
namespace Bravilio.BELRAVEL.PFDService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELPFDServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELPFDServiceMessage.xsd")]
    public class Object {
        
        private string serverReferenceField;

        /// <summary>
        /// A null reference drops the attribute entirely and leaves a bare &lt;Object /&gt;
        /// element.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string ServerReference {
            get {
                return this.serverReferenceField;
            }
            set {
                this.serverReferenceField = value;
            }
        }
    }
}
