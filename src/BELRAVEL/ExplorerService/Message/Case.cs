/*
 * Maps a root element named Case to Name and Local string attributes plus any number of child
 * Attribute elements. XmlSerializer fills and reads each field through its property, with no
 * checks or conversions.
 */
namespace Bravilio.BELRAVEL.ExplorerService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELExplorerServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELExplorerServiceMessage.xsd")]
    public class Case {
        
        private string nameField;
        
        private string localField;
        
        private Attribute[] attributeField;

        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Local {
            get {
                return this.localField;
            }
            set {
                this.localField = value;
            }
        }
        
        /// <summary>
        /// XmlElement rather than XmlArray puts each entry directly under the Case element with no
        /// wrapper, so two entries give two sibling Attribute elements. A null or empty array
        /// writes none. The property may share its name with its element type because C# resolves
        /// the name by context.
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
