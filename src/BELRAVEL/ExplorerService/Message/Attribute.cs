/*
 * Describes one named attribute value. Name, DataType and Multiplicity are string attributes, and
 * the value itself is a single child element whose element name reflects its type. Because this
 * class is named Attribute, it hides System.Attribute inside this namespace, which is why the
 * attribute usages spell out global::System. DataType and Multiplicity are stored verbatim, and
 * nothing here checks that they agree with the type held in Item.
 */
namespace Bravilio.BELRAVEL.ExplorerService.Message {
    /// <summary>
    /// Item is one value element, or a Vector of them.
    /// </summary>
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELExplorerServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELExplorerServiceMessage.xsd")]
    public class Attribute {
        
        private string nameField;
        
        private string dataTypeField;
        
        private string multiplicityField;
        
        /// <summary>
        /// Holds exactly one value object, or null, in which case no value element is written.
        /// </summary>
        private object itemField;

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
        public string DataType {
            get {
                return this.dataTypeField;
            }
            set {
                this.dataTypeField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Multiplicity {
            get {
                return this.multiplicityField;
            }
            set {
                this.multiplicityField = value;
            }
        }
        
        /// <summary>
        /// Each element name maps to a distinct type, so no choice identifier is needed: on
        /// writing, XmlSerializer picks the element from Item's runtime type, and an object of an
        /// unlisted type makes serialization fail. On reading, a Real element, for example, yields
        /// a Real instance. The file imports no namespace, so String, Object, Boolean and Enum
        /// cannot be the System types and resolve to types of those names in this namespace or an
        /// enclosing one.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("String", typeof(String))]
        [global::System.Xml.Serialization.XmlElementAttribute("Real", typeof(Real))]
        [global::System.Xml.Serialization.XmlElementAttribute("Object", typeof(Object))]
        [global::System.Xml.Serialization.XmlElementAttribute("Boolean", typeof(Boolean))]
        [global::System.Xml.Serialization.XmlElementAttribute("Date", typeof(Date))]
        [global::System.Xml.Serialization.XmlElementAttribute("Enum", typeof(Enum))]
        [global::System.Xml.Serialization.XmlElementAttribute("Integer", typeof(Integer))]
        [global::System.Xml.Serialization.XmlElementAttribute("Vector", typeof(Vector))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
}
