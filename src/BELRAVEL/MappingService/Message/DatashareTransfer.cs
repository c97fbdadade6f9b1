/*
 * Carries one object's data as single Classview, Class, Oid and CaseId child elements, followed by
 * any number of Attribute elements built from this namespace's Attribute class. Each element maps
 * straight to a field, with no logic in between.
 */
namespace Bravilio.BELRAVEL.MappingService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELMappingServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELMappingServiceMessage.xsd")]
    public class DatashareTransfer {
        
        private string classviewField;
        
        private string classField;
        
        private string oidField;
        
        private string caseIdField;
        
        /// <summary>
        /// This array is the only repeated part. Each entry becomes a sibling Attribute element
        /// with nested Name, Value, Type and Units, so two entries write two Attribute elements.
        /// </summary>
        private Attribute[] attributeField;

        [global::System.Xml.Serialization.XmlElementAttribute()]
        public string Classview {
            get {
                return this.classviewField;
            }
            set {
                this.classviewField = value;
            }
        }
        
        /// <summary>
        /// Class is a legal property name because C# is case-sensitive and only the lowercase class
        /// is a keyword. The element written is named Class.
        /// </summary>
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
        public string Oid {
            get {
                return this.oidField;
            }
            set {
                this.oidField = value;
            }
        }
        
        /// <summary>
        /// CaseId is optional, like the other strings. When it is null no CaseId element is
        /// written, and a reader gets null.
        /// </summary>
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
        /// The property named Attribute has type Attribute[], which C# binds to this namespace's
        /// class, not to the property or to System.Attribute.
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
