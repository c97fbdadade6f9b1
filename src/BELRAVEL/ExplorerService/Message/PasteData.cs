/*
 * Holds a FromFolderOID attribute plus repeated Object child elements, each carrying its own OID.
 * PasteObjects embeds one of these as its PasteData element.
 */
namespace Bravilio.BELRAVEL.ExplorerService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELExplorerServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELExplorerServiceMessage.xsd")]
    public class PasteData {
        
        private string fromFolderOIDField;
        
        private Object[] objectField;

        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string FromFolderOID {
            get {
                return this.fromFolderOIDField;
            }
            set {
                this.fromFolderOIDField = value;
            }
        }
        
        /// <summary>
        /// XmlElement writes the entries without a wrapper, so an array of three Object instances
        /// yields three sibling Object elements. A null or empty array yields none.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("Object")]
        public Object[] Object {
            get {
                return this.objectField;
            }
            set {
                this.objectField = value;
            }
        }
    }
}
