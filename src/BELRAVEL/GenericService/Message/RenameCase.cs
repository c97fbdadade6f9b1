/*
 * Carries the new and old names of a case as two string attributes, CaseNameNew and CaseNameOld.
 * XmlSerializer reads and writes them with no checks.
 */
namespace Bravilio.BELRAVEL.GenericService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELGenericServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELGenericServiceMessage.xsd")]
    public class RenameCase {
        
        private string caseNameNewField;
        
        private string caseNameOldField;

        /// <summary>
        /// Old and new names that are equal, or null for either one, pass through unchanged,
        /// because the class never compares them.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string CaseNameNew {
            get {
                return this.caseNameNewField;
            }
            set {
                this.caseNameNewField = value;
            }
        }
        
        /// <summary>
        /// A swap of the two values is not caught here, since both are plain strings of the same
        /// shape.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string CaseNameOld {
            get {
                return this.caseNameOldField;
            }
            set {
                this.caseNameOldField = value;
            }
        }
    }
}
