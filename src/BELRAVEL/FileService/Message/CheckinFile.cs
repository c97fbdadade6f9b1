/*
 * Models a check-in request for the file service that names an existing item by OID and supplies a
 * file name, a checksum and new content. OID, Filename and Checksum are written as attributes and
 * the content as a child element. Unlike AddFile, it has no IsLinked value.
 */
namespace Bravilio.BELRAVEL.FileService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELFileServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELFileServiceMessage.xsd")]
    public class CheckinFile {
        
        private string oIDField;
        
        private string filenameField;
        
        private object fileContentField;
        
        private string checksumField;

        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string OID {
            get {
                return this.oIDField;
            }
            set {
                this.oIDField = value;
            }
        }
        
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
        /// Works like AddFile.FileContent: a primitive value is written with an xsi:type, and
        /// untyped content read back arrives as an XmlNode array rather than a string.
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
    }
}
