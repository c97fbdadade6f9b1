/*
 * Describes one column as ColID and Type string attributes. GetFolderContents holds an array of
 * these under its Columns wrapper, and the class can also stand alone as a root element named
 * Column.
 */
namespace Bravilio.BELRAVEL.ExplorerService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELExplorerServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELExplorerServiceMessage.xsd")]
    public class Column {
        
        private string colIDField;
        
        private string typeField;

        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string ColID {
            get {
                return this.colIDField;
            }
            set {
                this.colIDField = value;
            }
        }
        
        /// <summary>
        /// Type is a string, so any value is stored and written unchanged. Nothing here restricts
        /// it to a fixed set.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
}
