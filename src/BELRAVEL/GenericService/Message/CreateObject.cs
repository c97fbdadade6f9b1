/*
 * Models a create-object request that gives a class name and a known name, both as string
 * attributes.
 */
namespace Bravilio.BELRAVEL.GenericService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELGenericServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELGenericServiceMessage.xsd")]
    public class CreateObject {
        
        private string classField;
        
        private string knownNameField;

        /// <summary>
        /// C# allows a property named Class because only lowercase class is a keyword. The XML
        /// attribute is therefore spelled Class with a capital C.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Class {
            get {
                return this.classField;
            }
            set {
                this.classField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string KnownName {
            get {
                return this.knownNameField;
            }
            set {
                this.knownNameField = value;
            }
        }
    }
}
