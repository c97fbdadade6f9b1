/*
 * Describes a document for the PFD service as a single element whose six values (ServerReference,
 * Status, RevisionLevel, MinorRevisionLevel, Reason and Force) are all XML attributes, so the
 * element has no children. Every value is text: revision levels are not parsed as numbers and
 * Force is not parsed as a boolean, so any string is accepted and sent as given. A null property
 * leaves its attribute off, while "" writes the attribute with an empty value.
 */
namespace Bravilio.BELRAVEL.PFDService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELPFDServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELPFDServiceMessage.xsd")]
    public class Document {
        
        private string serverReferenceField;
        
        private string statusField;
        
        private string revisionLevelField;
        
        private string minorRevisionLevelField;
        
        private string reasonField;
        
        private string forceField;

        /// <summary>
        /// XmlSerializer writes these attributes without a namespace prefix, even though the
        /// element itself is in the PFD message namespace.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string ServerReference {
            get {
                return this.serverReferenceField;
            }
            set {
                this.serverReferenceField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevisionLevel {
            get {
                return this.revisionLevelField;
            }
            set {
                this.revisionLevelField = value;
            }
        }
        
        /// <summary>
        /// MinorRevisionLevel is independent of RevisionLevel, and nothing keeps the pair
        /// consistent; for example, RevisionLevel "B" with MinorRevisionLevel "" is written exactly
        /// as given.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string MinorRevisionLevel {
            get {
                return this.minorRevisionLevelField;
            }
            set {
                this.minorRevisionLevelField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Force {
            get {
                return this.forceField;
            }
            set {
                this.forceField = value;
            }
        }
    }
}
