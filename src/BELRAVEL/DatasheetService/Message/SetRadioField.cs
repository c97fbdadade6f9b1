/*
 * Request setting a radio field's Value on a page, with ConfirmedClass; all four members are
 * string attributes of the root element and none is checked here.
 */
namespace Bravilio.BELRAVEL.DatasheetService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd")]
    public class SetRadioField {
        
        private string confirmedClassField;
        
        private string pageIdField;
        
        private string fieldIdField;
        
        private string valueField;

        /// <summary>
        /// Optional like every member; null omits it.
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
        /// PageId and FieldId together point at the field and are passed on unchanged.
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
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string FieldId {
            get {
                return this.fieldIdField;
            }
            set {
                this.fieldIdField = value;
            }
        }
        
        /// <summary>
        /// The selected option is plain text, so which strings are valid is not decided by this
        /// class; an empty string is still written as Value="".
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
