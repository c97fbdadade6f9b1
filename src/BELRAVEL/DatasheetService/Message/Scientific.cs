/*
 * Carries Precision and Exponent attributes as one of the four format lists under DimensionUnit.
 * Engineering has the same Precision attribute but no Exponent.
 */
namespace Bravilio.BELRAVEL.DatasheetService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd")]
    public class Scientific {
        
        private string precisionField;
        
        /// <summary>
        /// Both values are strings, so the serializer neither parses nor bounds them. A null
        /// Exponent is simply not written, leaving only Precision on the element.
        /// </summary>
        private string exponentField;

        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Precision {
            get {
                return this.precisionField;
            }
            set {
                this.precisionField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Exponent {
            get {
                return this.exponentField;
            }
            set {
                this.exponentField = value;
            }
        }
    }
}
