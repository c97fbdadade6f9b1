/*
 * Serializes three string attributes on a ModifyOpenEnumerationOption root element. Each property
 * stores and returns its field with no checks.
 */
namespace Bravilio.BELRAVEL.ExplorerService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELExplorerServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELExplorerServiceMessage.xsd")]
    public class ModifyOpenEnumerationOption {
        
        private string enumerationNameField;
        
        private string optionToReplaceField;
        
        private string replacementOptionField;

        /// <summary>
        /// EnumerationName is free text; nothing here links it to the Enum message class.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string EnumerationName {
            get {
                return this.enumerationNameField;
            }
            set {
                this.enumerationNameField = value;
            }
        }
        
        /// <summary>
        /// OptionToReplace and ReplacementOption are separate fields that are never compared, so
        /// identical values, or a null on either side, pass through. A null one is omitted from the
        /// XML.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string OptionToReplace {
            get {
                return this.optionToReplaceField;
            }
            set {
                this.optionToReplaceField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string ReplacementOption {
            get {
                return this.replacementOptionField;
            }
            set {
                this.replacementOptionField = value;
            }
        }
    }
}
