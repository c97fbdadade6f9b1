/*
 * Models a list-active-holds request that carries a hold name and a hold reason as string
 * attributes.
 */
namespace Bravilio.BELRAVEL.GenericService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELGenericServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELGenericServiceMessage.xsd")]
    public class ListActiveHolds {
        
        private string holdNameField;
        
        private string holdReasonField;

        /// <summary>
        /// Either attribute may be null and is then left out of the XML. The class sets no
        /// defaults, so a request built without setting them has no attributes at all.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string HoldName {
            get {
                return this.holdNameField;
            }
            set {
                this.holdNameField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string HoldReason {
            get {
                return this.holdReasonField;
            }
            set {
                this.holdReasonField = value;
            }
        }
    }
}
