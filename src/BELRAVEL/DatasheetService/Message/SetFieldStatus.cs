/*
 * Request changing status flags for one or more fields on a page. The fields are repeated FieldId
 * child elements, while PageId, IsLocked, IsHeld, HoldId, IsSecured and ConfirmedClass are
 * attributes of the root element. Every flag is optional text, so a request can carry only the
 * flags being changed.
 */
namespace Bravilio.BELRAVEL.DatasheetService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd")]
    public class SetFieldStatus {
        
        private FieldId[] fieldIdField;
        
        private string pageIdField;
        
        private string isLockedField;
        
        private string isHeldField;
        
        private string holdIdField;
        
        private string isSecuredField;
        
        private string confirmedClassField;

        /// <summary>
        /// Each array item becomes a separate FieldId element; a null array sends no fields at all.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("FieldId")]
        public FieldId[] FieldId {
            get {
                return this.fieldIdField;
            }
            set {
                this.fieldIdField = value;
            }
        }
        
        /// <summary>
        /// One PageId applies to every listed field.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string PageId {
            get {
                return this.pageIdField;
            }
            set {
                this.pageIdField = value;
            }
        }
        
        /// <summary>
        /// IsLocked, IsHeld and IsSecured are strings rather than bool, so each can be left unset
        /// (null, attribute omitted) or given text that the class does not check.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string IsLocked {
            get {
                return this.isLockedField;
            }
            set {
                this.isLockedField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string IsHeld {
            get {
                return this.isHeldField;
            }
            set {
                this.isHeldField = value;
            }
        }
        
        /// <summary>
        /// HoldId is independent of IsHeld here, and nothing ties setting one to the other.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string HoldId {
            get {
                return this.holdIdField;
            }
            set {
                this.holdIdField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string IsSecured {
            get {
                return this.isSecuredField;
            }
            set {
                this.isSecuredField = value;
            }
        }
        
        /// <summary>
        /// Carried with the flags without interpretation.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string ConfirmedClass {
            get {
                return this.confirmedClassField;
            }
            set {
                this.confirmedClassField = value;
            }
        }
    }
}
