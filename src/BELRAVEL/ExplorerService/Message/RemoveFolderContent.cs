/*
 * Serializes a FolderID attribute and a list of ObjectID child elements on a RemoveFolderContent
 * root element.
 */
namespace Bravilio.BELRAVEL.ExplorerService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELExplorerServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELExplorerServiceMessage.xsd")]
    public class RemoveFolderContent {
        
        private string folderIDField;
        
        private string[] objectIDField;

        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string FolderID {
            get {
                return this.folderIDField;
            }
            set {
                this.folderIDField = value;
            }
        }
        
        /// <summary>
        /// Each array entry becomes the text of its own ObjectID element, with no wrapper. {"12",
        /// "15"} gives two ObjectID elements holding 12 and 15, while a null or empty array gives
        /// none. Duplicates are written twice.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("ObjectID")]
        public string[] ObjectID {
            get {
                return this.objectIDField;
            }
            set {
                this.objectIDField = value;
            }
        }
    }
}
