/*
 * Builds a class query from five optional strings, Activity, Application, Class, Usage and Mode,
 * each written as its own child element. Every property is a field pass-through, so the query
 * terms are neither combined nor validated here. Any term left null is omitted.
 */
namespace Bravilio.BELRAVEL.MappingService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELMappingServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELMappingServiceMessage.xsd")]
    public class GetApplicationClasses {
        
        private string activityField;
        
        private string applicationField;
        
        private string classField;
        
        private string usageField;
        
        private string modeField;

        /// <summary>
        /// Each value becomes element text. Characters such as ampersands are escaped by the writer
        /// and restored on reading.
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
        
        /// <summary>
        /// Class holds a single class name, in contrast to GetMappableClasses, whose SourceClass
        /// takes a list.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute()]
        public string Class {
            get {
                return this.classField;
            }
            set {
                this.classField = value;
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
        
        /// <summary>
        /// Usage and Mode are free text, so the caller's spelling and letter case reach the XML
        /// unchanged.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute()]
        public string Mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
    }
}
