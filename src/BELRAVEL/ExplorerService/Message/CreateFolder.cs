/*
 * Serializes three string attributes, Class, DisplayName and ParentOID, on a root element named
 * CreateFolder in the message namespace. The properties store and return their fields unchanged.
 */
namespace Bravilio.BELRAVEL.ExplorerService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELExplorerServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELExplorerServiceMessage.xsd")]
    public class CreateFolder {
        
        private string classField;
        
        private string displayNameField;
        
        private string parentOIDField;

        /// <summary>
        /// An empty string is written as an empty attribute, while a null one is left out, so the
        /// two stay distinct in the XML.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Class {
            get {
                return this.classField;
            }
            set {
                this.classField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string DisplayName {
            get {
                return this.displayNameField;
            }
            set {
                this.displayNameField = value;
            }
        }
        
        /// <summary>
        /// ParentOID is kept as text. No lookup or format check happens here.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string ParentOID {
            get {
                return this.parentOIDField;
            }
            set {
                this.parentOIDField = value;
            }
        }
    }
}
