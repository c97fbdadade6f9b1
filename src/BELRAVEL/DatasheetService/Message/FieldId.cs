/*
 * Identifies one field by its ID and Index attributes. GetFieldStatus and GetFieldFormat each hold
 * an array of these, written as repeated FieldId elements under a single shared PageId.
 */
namespace Bravilio.BELRAVEL.DatasheetService.Message {
    /// <summary>
    /// A field entry of GetFieldStatus, SetFieldStatus, GetFieldFormat and SetFieldFormat.
    /// </summary>
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd")]
    public class FieldId {
        
        private string iDField;
        
        /// <summary>
        /// Index is a string, so callers must format any number themselves. No parsing or bounds
        /// check happens here, and a null Index simply omits the attribute.
        /// </summary>
        private string indexField;

        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }
    }
}
