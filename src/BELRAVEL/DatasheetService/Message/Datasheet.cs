/*
 * Describes one datasheet document with DocumentId, Status, Name, ObjectId and TemplateId
 * attributes. CreateDocuments nests an array of these as sibling Datasheet elements. It can also
 * be serialized on its own as a Datasheet root element in the datasheet-service namespace. Every
 * attribute is optional in the output, because XmlSerializer skips null strings.
 */
namespace Bravilio.BELRAVEL.DatasheetService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd")]
    public class Datasheet {
        
        private string documentIdField;
        
        private string statusField;
        
        private string nameField;
        
        private string objectIdField;
        
        private string templateIdField;

        /// <summary>
        /// The document identifier is plain text. A request for a new document can leave it null,
        /// and then no DocumentId attribute is written.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string DocumentId {
            get {
                return this.documentIdField;
            }
            set {
                this.documentIdField = value;
            }
        }
        
        /// <summary>
        /// Status is a free string; no set of allowed values is enforced here, so any text the
        /// caller sets is sent as is.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <summary>
        /// The document name is sent as text; an empty string writes Name="" while null omits it.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <summary>
        /// Links the document to an object by identifier, sent verbatim.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string ObjectId {
            get {
                return this.objectIdField;
            }
            set {
                this.objectIdField = value;
            }
        }
        
        /// <summary>
        /// Names the template to build from. It is independent of the other attributes, so any
        /// combination of them can be present.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string TemplateId {
            get {
                return this.templateIdField;
            }
            set {
                this.templateIdField = value;
            }
        }
    }
}
