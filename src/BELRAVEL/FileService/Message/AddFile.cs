/*
 * Models an add-file request for the file service. Filename, Checksum and IsLinked are XML
 * attributes, and the content is a child element. The attributes are all strings, so IsLinked is
 * not parsed as a boolean and no checksum is computed or compared here. Any null attribute is left
 * out when written.
 */
namespace Bravilio.BELRAVEL.FileService.Message {
    /// <summary>
    /// Holds the AddFile parameters for the command line; FileContent is the base64 text as sent.
    /// </summary>
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELFileServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELFileServiceMessage.xsd")]
    public class AddFile {
        
        private string filenameField;
        
        private object fileContentField;
        
        private string checksumField;
        
        private string isLinkedField;

        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Filename {
            get {
                return this.filenameField;
            }
            set {
                this.filenameField = value;
            }
        }
        
        /// <summary>
        /// Typed as object, so XmlSerializer writes an xsi:type for a primitive value. When it
        /// reads untyped content back, it returns an XmlNode array rather than a string, so callers
        /// must not assume a string.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute()]
        public object FileContent {
            get {
                return this.fileContentField;
            }
            set {
                this.fileContentField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Checksum {
            get {
                return this.checksumField;
            }
            set {
                this.checksumField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string IsLinked {
            get {
                return this.isLinkedField;
            }
            set {
                this.isLinkedField = value;
            }
        }
    }
}
