/*
 * Names a dimension and the unit to use for it, as Name and UnitId attributes of a
 * ChangeDatasheetDimensionUnit root element in the datasheet-service namespace.
 */
namespace Bravilio.BELRAVEL.DatasheetService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd")]
    public class ChangeDatasheetDimensionUnit {
        
        private string nameField;
        
        private string unitIdField;

        /// <summary>
        /// The dimension name; a null value omits the attribute.
        /// </summary>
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
        /// The unit identifier is a string, so it is sent verbatim. It is independent of Name:
        /// either attribute can be present without the other.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string UnitId {
            get {
                return this.unitIdField;
            }
            set {
                this.unitIdField = value;
            }
        }
    }
}
