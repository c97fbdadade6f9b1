/*
 * Sends attribute values for one object view. It is written as Application, Usage, Class,
 * ObjectId, CaseId and Flags text elements, followed by one Attribute element per array item. The
 * first five element names match those in ReadView, but here each Attribute item is a structured
 * value rather than a bare name. Nothing is validated, and a null property writes no element.
 */
namespace Bravilio.BELRAVEL.MappingService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELMappingServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELMappingServiceMessage.xsd")]
    public class WriteView {
        
        private string applicationField;
        
        private string usageField;
        
        private string classField;
        
        private string objectIdField;
        
        private string caseIdField;
        
        private string flagsField;
        
        private Attribute[] attributeField;

        [global::System.Xml.Serialization.XmlElementAttribute()]
        public string Application {
            get {
                return this.applicationField;
            }
            set {
                this.applicationField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute()]
        public string Usage {
            get {
                return this.usageField;
            }
            set {
                this.usageField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute()]
        public string Class {
            get {
                return this.classField;
            }
            set {
                this.classField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute()]
        public string ObjectId {
            get {
                return this.objectIdField;
            }
            set {
                this.objectIdField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute()]
        public string CaseId {
            get {
                return this.caseIdField;
            }
            set {
                this.caseIdField = value;
            }
        }
        
        /// <summary>
        /// Flags is carried as one opaque string; no separator, bit value or parsing is applied
        /// here, so any text round-trips unchanged.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute()]
        public string Flags {
            get {
                return this.flagsField;
            }
            set {
                this.flagsField = value;
            }
        }
        
        /// <summary>
        /// Each item is written as an &lt;Attribute&gt; element directly under the root, in array
        /// order. ReadView uses the same element name for plain strings. A null or empty array
        /// writes no Attribute elements.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("Attribute")]
        public Attribute[] Attribute {
            get {
                return this.attributeField;
            }
            set {
                this.attributeField = value;
            }
        }
    }
}
