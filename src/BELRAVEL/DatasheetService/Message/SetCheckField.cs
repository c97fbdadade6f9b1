/*
 * Request setting a field's Value on a page, with optional Index and ConfirmedClass. It has the
 * same members and attribute layout as SetBoolField, but it serializes under its own root name, so
 * the two requests are told apart by element name alone.
 */
namespace Bravilio.BELRAVEL.DatasheetService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd")]
    public class SetCheckField {
        
        private string pageIdField;
        
        private string fieldIdField;
        
        private string valueField;
        
        private string indexField;
        
        private string confirmedClassField;

        /// <summary>
        /// Like the other members, PageId is written only when non-null.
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
        /// The check value is a string, so the caller chooses its text form and this class neither
        /// parses nor normalises it.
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
        
        /// <summary>
        /// Index is optional text; leaving it null omits the attribute entirely.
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
        /// An opaque string carried alongside the value without interpretation.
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
