/*
 * Models a generic-service request descriptor with four string attributes, name, CaseID,
 * ActiveDocOid and oid, and two child elements, UserParameters and ScriptUIResults. Attribute
 * names keep the exact casing of the properties, so name and oid are lowercase while the other two
 * are capitalized. Any null member is left out when written, so every part is optional on the
 * wire.
 */
namespace Bravilio.BELRAVEL.GenericService.Message {
    /// <summary>
    /// The request of RunRule and RunMethod.
    /// </summary>
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELGenericServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELGenericServiceMessage.xsd")]
    public class KBDescriptor {
        
        private string nameField;
        
        private string caseIDField;
        
        private string activeDocOidField;
        
        private string oidField;
        
        private UserParameters userParametersField;
        
        private ScriptUIResults scriptUIResultsField;

        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string CaseID {
            get {
                return this.caseIDField;
            }
            set {
                this.caseIDField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string ActiveDocOid {
            get {
                return this.activeDocOidField;
            }
            set {
                this.activeDocOidField = value;
            }
        }
        
        /// <summary>
        /// oid is a separate attribute from ActiveDocOid. XML names are case-sensitive, so an
        /// attribute spelled OID or Oid would not be read into this property.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string oid {
            get {
                return this.oidField;
            }
            set {
                this.oidField = value;
            }
        }
        
        /// <summary>
        /// XmlSerializer writes child elements in declaration order, UserParameters before
        /// ScriptUIResults, so moving these properties changes the written order.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute()]
        public UserParameters UserParameters {
            get {
                return this.userParametersField;
            }
            set {
                this.userParametersField = value;
            }
        }
        
        /// <summary>
        /// C# allows a property to share its type's name, and a null value omits the element.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute()]
        public ScriptUIResults ScriptUIResults {
            get {
                return this.scriptUIResultsField;
            }
            set {
                this.scriptUIResultsField = value;
            }
        }
    }
}
