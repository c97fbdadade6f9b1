/*
 * Holds one request to write a string value into a datasheet field. Every property maps to an XML
 * attribute, so the request is a single SetStringField element with up to five attributes and no
 * child content. All values, Index included, are kept as raw strings with no parsing or checks,
 * and XmlSerializer leaves out any attribute whose property is null. XMLMessage carries it in
 * Items under the SetStringField element name.
 */
namespace Bravilio.BELRAVEL.DatasheetService.Message {
    /// <summary>
    /// The root name and namespace apply only when this class is serialized on its own; inside
    /// XMLMessage the element name comes from the choice entry for that slot.
    /// </summary>
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd")]
    public class SetStringField {
        
        /// <summary>
        /// Private backing fields are the only state; XmlSerializer works through the public
        /// properties, while [Serializable] runtime serialization copies these fields directly.
        /// </summary>
        private string pageIdField;
        
        private string fieldIdField;
        
        private string valueField;
        
        private string indexField;
        
        private string confirmedClassField;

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
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        /// <summary>
        /// Index is text, not a number: a value such as 2 stays the string "2" through a round
        /// trip.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }
        
        /// <summary>
        /// ConfirmedClass is passed through untouched like the other attributes; nothing here ties
        /// it to Value.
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
