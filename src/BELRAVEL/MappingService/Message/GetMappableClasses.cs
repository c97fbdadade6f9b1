/*
 * Asks for classes by giving a list of SourceClass names plus single Activity, Application and
 * Usage strings, all as child elements.
 */
namespace Bravilio.BELRAVEL.MappingService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELMappingServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELMappingServiceMessage.xsd")]
    public class GetMappableClasses {
        
        /// <summary>
        /// Deserialization builds an array from the repeated elements. After reading, it holds
        /// exactly the SourceClass elements found, in document order.
        /// </summary>
        private string[] sourceClassField;
        
        private string activityField;
        
        private string applicationField;
        
        private string usageField;

        /// <summary>
        /// Each SourceClass entry is written as its own element with no wrapper, so
        /// ["Pump","Valve"] gives two SourceClass elements. A null or empty array writes none, and
        /// duplicates are kept as given.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("SourceClass")]
        public string[] SourceClass {
            get {
                return this.sourceClassField;
            }
            set {
                this.sourceClassField = value;
            }
        }
        
        /// <summary>
        /// The three single-value terms are optional. A null one is left out on write, and a
        /// document missing it deserializes to a null property.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute()]
        public string Activity {
            get {
                return this.activityField;
            }
            set {
                this.activityField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute()]
        public string Application {
            get {
                return this.applicationField;
            }
            set {
                this.applicationField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute()]
        public string Usage {
            get {
                return this.usageField;
            }
            set {
                this.usageField = value;
            }
        }
    }
}
