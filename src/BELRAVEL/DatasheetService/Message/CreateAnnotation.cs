/*
 * Describes a request to place an annotation on a datasheet page. PageId picks the page, Value
 * holds the text, X and Y give a position, and Markup carries further content. All five are
 * attributes of a CreateAnnotation root element in the datasheet-service namespace.
 */
namespace Bravilio.BELRAVEL.DatasheetService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd")]
    public class CreateAnnotation {
        
        private string pageIdField;
        
        private string valueField;
        
        private string xField;
        
        private string yField;
        
        private string markupField;

        /// <summary>
        /// The page the annotation goes on; a null value omits the attribute.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string PageId {
            get {
                return this.pageIdField;
            }
            set {
                this.pageIdField = value;
            }
        }
        
        /// <summary>
        /// The annotation text goes into an attribute, so the serializer escapes characters such as
        /// &amp;, &lt; and quotes in the written XML.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        /// <summary>
        /// Coordinates are strings, so the caller chooses the number format: X set to "120.5" is
        /// written as X="120.5", and nothing here parses or range-checks it.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string X {
            get {
                return this.xField;
            }
            set {
                this.xField = value;
            }
        }
        
        /// <summary>
        /// Y is handled the same way as X, and either one can be omitted independently by leaving
        /// it null.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Y {
            get {
                return this.yField;
            }
            set {
                this.yField = value;
            }
        }
        
        /// <summary>
        /// Markup is sent as an attribute value, not as nested XML; any tags inside it are escaped
        /// as text rather than parsed into elements.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Markup {
            get {
                return this.markupField;
            }
            set {
                this.markupField = value;
            }
        }
    }
}
