/*
 * Describes one named attribute as four child elements, Name, Value, Type and Units, all plain
 * strings. DatashareTransfer carries a repeated list of these.
 */
namespace Bravilio.BELRAVEL.MappingService.Message {
    /// <summary>
    /// Inside this namespace the bare name Attribute means this class. The global:: qualifiers on
    /// the framework attributes keep them resolving to the System types.
    /// </summary>
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELMappingServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELMappingServiceMessage.xsd")]
    public class Attribute {
        
        private string nameField;
        
        private string valueField;
        
        private string typeField;
        
        private string unitsField;

        /// <summary>
        /// These members are child elements, not XML attributes. A null member writes no element,
        /// and an empty string writes an empty element.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <summary>
        /// Value, Type and Units are stored separately as text, so a number and its unit are never
        /// combined or converted here.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute()]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute()]
        public string Units {
            get {
                return this.unitsField;
            }
            set {
                this.unitsField = value;
            }
        }
    }
}
