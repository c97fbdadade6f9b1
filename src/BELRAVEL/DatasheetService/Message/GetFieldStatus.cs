/*
 * Names several fields on one page, with PageId written once as an attribute and each field as a
 * FieldId child. Its layout matches GetFieldFormat, so only its root element name marks it.
 */
namespace Bravilio.BELRAVEL.DatasheetService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd")]
    public class GetFieldStatus {
        
        private string pageIdField;
        
        private FieldId[] fieldIdField;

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
        /// Entries are written in array order. A duplicate FieldId is written twice, because
        /// nothing here removes repeats.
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
    }
}
