/*
 * Serializes OID and MultipleOIDs as string attributes on a GetObjectProperties root element. Both
 * are stored and returned unchanged.
 */
namespace Bravilio.BELRAVEL.ExplorerService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELExplorerServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELExplorerServiceMessage.xsd")]
    public class GetObjectProperties {
        
        private string oIDField;
        
        private string multipleOIDsField;

        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string OID {
            get {
                return this.oIDField;
            }
            set {
                this.oIDField = value;
            }
        }
        
        /// <summary>
        /// MultipleOIDs is one string, not an array, so whatever it holds goes into a single
        /// attribute value, and this class does no splitting or joining.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string MultipleOIDs {
            get {
                return this.multipleOIDsField;
            }
            set {
                this.multipleOIDsField = value;
            }
        }
    }
}
