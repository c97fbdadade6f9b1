/*
 * Serializes AllFolders, Depth and FolderOID as string attributes of a GetSubFolders root element.
 * The properties pass values through with no parsing, so how they combine is left to whoever reads
 * the message.
 */
namespace Bravilio.BELRAVEL.ExplorerService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELExplorerServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELExplorerServiceMessage.xsd")]
    public class GetSubFolders {
        
        private string allFoldersField;
        
        private string depthField;
        
        private string folderOIDField;

        /// <summary>
        /// AllFolders is text, not bool, so "true", "True" and "1" are each kept exactly as
        /// written.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string AllFolders {
            get {
                return this.allFoldersField;
            }
            set {
                this.allFoldersField = value;
            }
        }
        
        /// <summary>
        /// Depth likewise stays a string; "2" and "-1" are both accepted and written unchanged.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Depth {
            get {
                return this.depthField;
            }
            set {
                this.depthField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string FolderOID {
            get {
                return this.folderOIDField;
            }
            set {
                this.folderOIDField = value;
            }
        }
    }
}
