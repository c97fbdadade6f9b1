/*
 * Combines ToFolderOID and PasteType attributes on a PasteObjects root element with one nested
 * PasteData element. That element's own FromFolderOID and Object entries complete the message.
 */
namespace Bravilio.BELRAVEL.ExplorerService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELExplorerServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELExplorerServiceMessage.xsd")]
    public class PasteObjects {
        
        private string toFolderOIDField;
        
        private string pasteTypeField;
        
        private PasteData pasteDataField;

        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToFolderOID {
            get {
                return this.toFolderOIDField;
            }
            set {
                this.toFolderOIDField = value;
            }
        }
        
        /// <summary>
        /// PasteType is a string with no fixed set of values in this code.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string PasteType {
            get {
                return this.pasteTypeField;
            }
            set {
                this.pasteTypeField = value;
            }
        }
        
        /// <summary>
        /// XmlElement with no name uses the property name, giving a child element called PasteData.
        /// If the property is null, the child is omitted.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute()]
        public PasteData PasteData {
            get {
                return this.pasteDataField;
            }
            set {
                this.pasteDataField = value;
            }
        }
    }
}
