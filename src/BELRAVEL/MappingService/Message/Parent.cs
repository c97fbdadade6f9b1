/*
 * Models a parent entry as an element that holds its oid text followed by a flat run of Child
 * elements, with no list element wrapped around them.
 */
namespace Bravilio.BELRAVEL.MappingService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELMappingServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELMappingServiceMessage.xsd")]
    public class Parent {
        
        private string oidField;
        
        private Child[] childField;

        [global::System.Xml.Serialization.XmlElementAttribute()]
        public string oid {
            get {
                return this.oidField;
            }
            set {
                this.oidField = value;
            }
        }
        
        /// <summary>
        /// A null Child array and an empty one both write no Child elements, so the XML cannot tell
        /// the two cases apart.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("Child")]
        public Child[] Child {
            get {
                return this.childField;
            }
            set {
                this.childField = value;
            }
        }
    }
}
