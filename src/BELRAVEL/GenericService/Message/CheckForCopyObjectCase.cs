/*
 * Models a generic-service request that names a set of objects plus a source case and a target
 * case. Its three attributes match those of CopyObjectCase, without ObjectID.
 */
namespace Bravilio.BELRAVEL.GenericService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELGenericServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELGenericServiceMessage.xsd")]
    public class CheckForCopyObjectCase {
        
        private string multipleOIDsField;
        
        private string fromCaseNameField;
        
        private string toCaseNameField;

        /// <summary>
        /// Holds all IDs in one attribute string. This class does no splitting or validation, so
        /// the separator and the handling of an empty or null value rest with sender and receiver.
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
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string FromCaseName {
            get {
                return this.fromCaseNameField;
            }
            set {
                this.fromCaseNameField = value;
            }
        }
        
        /// <summary>
        /// FromCaseName and ToCaseName are independent strings, and nothing here rejects them being
        /// equal or null.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToCaseName {
            get {
                return this.toCaseNameField;
            }
            set {
                this.toCaseNameField = value;
            }
        }
    }
}
