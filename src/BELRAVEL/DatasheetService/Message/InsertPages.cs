/*
 * Asks for pages to be inserted, with Before and PageId attributes and a list of PageManipulator
 * entries written as Page elements. Before is a string, not a bool, so nothing here limits its
 * values.
 */
namespace Bravilio.BELRAVEL.DatasheetService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd")]
    public class InsertPages {
        
        private string beforeField;
        
        private string pageIdField;
        
        private PageManipulator[] pageField;

        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Before {
            get {
                return this.beforeField;
            }
            set {
                this.beforeField = value;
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
        /// The order of the list is the order of the Page elements in the XML; a null list writes
        /// none.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("Page")]
        public PageManipulator[] Page {
            get {
                return this.pageField;
            }
            set {
                this.pageField = value;
            }
        }
    }
}
