/*
 * Models a change-type request for the file service that identifies its target by OID. All four
 * values, including the file content, are string attributes, so the whole request is a single
 * element with no children.
 */
namespace Bravilio.BELRAVEL.FileService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELFileServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELFileServiceMessage.xsd")]
    public class ChangeType {
        
        private string oIDField;
        
        private string checksumField;
        
        private string isLinkedField;
        
        private string fileContentField;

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
        public string Checksum {
            get {
                return this.checksumField;
            }
            set {
                this.checksumField = value;
            }
        }
        
        /// <summary>
        /// Kept as text, so values such as true, True or 1 all pass through unchanged, and the
        /// reader of the message decides what counts as set.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string IsLinked {
            get {
                return this.isLinkedField;
            }
            set {
                this.isLinkedField = value;
            }
        }
        
        /// <summary>
        /// Unlike AddFile and CheckinFile, the content here is an attribute string rather than an
        /// object element. XmlSerializer escapes markup characters in it when writing.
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
