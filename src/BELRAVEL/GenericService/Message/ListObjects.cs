/*
 * Describes a list request through five optional string attributes: three filters (class, view and
 * rule), plus Parentless and ReadWriteMode. Each property is a direct field pass-through, so the
 * class neither combines nor checks the filters. Any property left null is simply omitted from the
 * written element.
 */
namespace Bravilio.BELRAVEL.GenericService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELGenericServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELGenericServiceMessage.xsd")]
    public class ListObjects {
        
        /// <summary>
        /// These fields are reached only through the properties below. XmlSerializer works through
        /// the public properties, while the Serializable mark lets binary serialization copy these
        /// private fields directly.
        /// </summary>
        private string filterClassField;
        
        private string filterViewField;
        
        private string filterRuleField;
        
        private string parentlessField;
        
        private string readWriteModeField;

        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string FilterClass {
            get {
                return this.filterClassField;
            }
            set {
                this.filterClassField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string FilterView {
            get {
                return this.filterViewField;
            }
            set {
                this.filterViewField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string FilterRule {
            get {
                return this.filterRuleField;
            }
            set {
                this.filterRuleField = value;
            }
        }
        
        /// <summary>
        /// Parentless and ReadWriteMode stay strings. A value such as "true" or "yes" is written
        /// exactly as set and is never parsed into a flag or a mode here.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Parentless {
            get {
                return this.parentlessField;
            }
            set {
                this.parentlessField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string ReadWriteMode {
            get {
                return this.readWriteModeField;
            }
            set {
                this.readWriteModeField = value;
            }
        }
    }
}
