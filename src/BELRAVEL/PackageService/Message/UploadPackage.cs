/*
 * Carries an uploaded package as two attributes, FileName and FileContent, on one root element.
 * The content is kept as a string exactly as set, with no encoding, decoding or size limit applied
 * here, and a null value leaves its attribute off.
 */
namespace Bravilio.BELRAVEL.PackageService.Message {
    /// <summary>
    /// Holds the upload's name and base64 content; never serialized.
    /// </summary>
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELPackageServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELPackageServiceMessage.xsd")]
    public class UploadPackage {
        
        private string fileNameField;
        
        private string fileContentField;

        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string FileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
            }
        }
        
        /// <summary>
        /// Because FileContent is an attribute, the entire upload is held in a single attribute
        /// value of the XML message.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string FileContent {
            get {
                return this.fileContentField;
            }
            set {
                this.fileContentField = value;
            }
        }
    }
}
