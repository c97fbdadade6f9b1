/*
 * Holds a name and a childid as two lowercase child elements, stored and returned with no checks.
 */
namespace Bravilio.BELRAVEL.MappingService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELMappingServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELMappingServiceMessage.xsd")]
    public class Child {
        
        private string nameField;
        
        private string childidField;

        /// <summary>
        /// The element names come from the member names. Renaming these lowercase properties
        /// changes the XML and breaks reading of existing documents.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <summary>
        /// childid is a string, so an identifier keeps any leading zeros or letters exactly as
        /// received.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute()]
        public string childid {
            get {
                return this.childidField;
            }
            set {
                this.childidField = value;
            }
        }
    }
}
