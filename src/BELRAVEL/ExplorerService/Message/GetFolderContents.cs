/*
 * Shapes a GetFolderContents root element from five string attributes and a Columns wrapper
 * element that lists Column entries. The properties only store and return their fields, so
 * numeric-looking values such as Start and Count stay text and are never range-checked here.
 */
namespace Bravilio.BELRAVEL.ExplorerService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELExplorerServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELExplorerServiceMessage.xsd")]
    public class GetFolderContents {
        
        private string startField;
        
        private string pipeField;
        
        private string folderOIDField;
        
        private string filterField;
        
        private string countField;
        
        private Column[] columnsField;

        /// <summary>
        /// Start and Count are strings: Start="20" and Count="10" are written verbatim, and "-1" or
        /// "ten" passes through unchanged.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Pipe {
            get {
                return this.pipeField;
            }
            set {
                this.pipeField = value;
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
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Filter {
            get {
                return this.filterField;
            }
            set {
                this.filterField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
        
        /// <summary>
        /// With no XmlElement, the array gets a wrapper element named Columns, and XmlArrayItem
        /// names each child Column. Two entries give Columns holding two Column elements. An empty
        /// array gives an empty Columns element, and a null array writes no Columns element.
        /// </summary>
        [global::System.Xml.Serialization.XmlArrayItemAttribute("Column", IsNullable=false)]
        public Column[] Columns {
            get {
                return this.columnsField;
            }
            set {
                this.columnsField = value;
            }
        }
    }
}
