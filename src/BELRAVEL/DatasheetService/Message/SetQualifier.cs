/*
 * Request setting a qualifier's Value on a page, with ConfirmedClass; all four members are string
 * attributes of the root element and none is validated.
 */
namespace Bravilio.BELRAVEL.DatasheetService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd")]
    public class SetQualifier {
        
        private string confirmedClassField;
        
        private string pageIdField;
        
        private string qualifierIdField;
        
        private string valueField;

        /// <summary>
        /// Declared first, so it is written first among the attributes, which changes no meaning.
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
        
        /// <summary>
        /// PageId and QualifierId together name the target, and both are plain strings.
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
        /// A qualifier is addressed by QualifierId rather than FieldId, so it does not share the
        /// field-id attribute name used by the Set...Field requests.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string QualifierId {
            get {
                return this.qualifierIdField;
            }
            set {
                this.qualifierIdField = value;
            }
        }
        
        /// <summary>
        /// Written verbatim as text; null omits the attribute.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
