/*
 * Request made of three identifiers, MovePageId, PageId and Before, each written as an attribute
 * of the root element and stored as plain text.
 */
namespace Bravilio.BELRAVEL.DatasheetService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd")]
    public class MovePage {
        
        private string movePageIdField;
        
        private string pageIdField;
        
        private string beforeField;

        /// <summary>
        /// MovePageId and PageId are separate attributes, and the class does not require them to
        /// differ or be related.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string MovePageId {
            get {
                return this.movePageIdField;
            }
            set {
                this.movePageIdField = value;
            }
        }
        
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
        /// Before is free text; when null, the attribute is omitted, and this class gives that
        /// absence no meaning of its own.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Before {
            get {
                return this.beforeField;
            }
            set {
                this.beforeField = value;
            }
        }
    }
}
