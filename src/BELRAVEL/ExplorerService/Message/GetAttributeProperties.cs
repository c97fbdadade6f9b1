/*
 * Serializes six string fields as attributes of a GetAttributeProperties root element. Every
 * property stores and returns its field unchanged, so the class only shapes the XML. No attribute
 * is required by this code: any left null is not written, and on reading, absent attributes stay
 * null.
 */
namespace Bravilio.BELRAVEL.ExplorerService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELExplorerServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELExplorerServiceMessage.xsd")]
    public class GetAttributeProperties {
        
        private string oIDField;
        
        private string nameField;
        
        private string caseNameField;
        
        private string unitSetNameField;
        
        private string classViewField;
        
        private string indexField;

        /// <summary>
        /// There are no defaults, so a new instance serializes to an element with no attributes
        /// until these are set.
        /// </summary>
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
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <summary>
        /// CaseName is text only; this class neither holds nor looks up a Case object.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string CaseName {
            get {
                return this.caseNameField;
            }
            set {
                this.caseNameField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string UnitSetName {
            get {
                return this.unitSetNameField;
            }
            set {
                this.unitSetNameField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string ClassView {
            get {
                return this.classViewField;
            }
            set {
                this.classViewField = value;
            }
        }
        
        /// <summary>
        /// Index is a string, so a value such as "3" is written as Index="3" and read back as the
        /// same text. Callers parse it themselves and must handle non-numeric input.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }
    }
}
