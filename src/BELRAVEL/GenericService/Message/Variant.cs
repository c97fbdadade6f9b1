/*
 * Holds a value string and a vt string as two XML attributes whose names match the lowercase
 * property names exactly.
 */
namespace Bravilio.BELRAVEL.GenericService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELGenericServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELGenericServiceMessage.xsd")]
    public class Variant {
        
        private string valueField;
        
        private string vtField;

        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string value {
            get {
                return this.valueField;
            }
            set {
                // In this setter, value names the implicit setter parameter and not the property
                // of the same name, so this line stores the incoming string.
                this.valueField = value;
            }
        }
        
        /// <summary>
        /// vt is carried as text only. Nothing here ties it to value or checks that value fits it.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string vt {
            get {
                return this.vtField;
            }
            set {
                this.vtField = value;
            }
        }
    }
}
