/*
 * Models an ordered list of mixed values for the explorer service. The values are written as a
 * sequence of child elements, in array order, with no wrapper element around them.
 */
namespace Bravilio.BELRAVEL.ExplorerService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELExplorerServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELExplorerServiceMessage.xsd")]
    public class Vector {
        
        private object[] itemsField;

        /// <summary>
        /// When writing, XmlSerializer picks each item's element name from its runtime type, and
        /// when reading it picks the type from the element name. An item of a type not listed here
        /// makes serialization throw. String here is this namespace's message class, not
        /// System.String.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("String", typeof(String))]
        [global::System.Xml.Serialization.XmlElementAttribute("Real", typeof(Real))]
        [global::System.Xml.Serialization.XmlElementAttribute("Object", typeof(Object))]
        [global::System.Xml.Serialization.XmlElementAttribute("Boolean", typeof(Boolean))]
        [global::System.Xml.Serialization.XmlElementAttribute("Date", typeof(Date))]
        [global::System.Xml.Serialization.XmlElementAttribute("Enum", typeof(Enum))]
        [global::System.Xml.Serialization.XmlElementAttribute("Integer", typeof(Integer))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
}
