/*
 * Request applying formatting to one or more fields on a page. The fields are listed as repeated
 * FieldId child elements, and PageId plus Format, BoolFormat, DateFormat, IntegerFormat,
 * RealFormat, Alignment and VerticalAlignment are attributes of the root element. Each setting is
 * an independent optional string, and any left null is simply absent from the XML, so one request
 * can change a single setting and leave the others unsent.
 */
namespace Bravilio.BELRAVEL.DatasheetService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd")]
    public class SetFieldFormat {
        
        private FieldId[] fieldIdField;
        
        private string pageIdField;
        
        private string formatField;
        
        private string boolFormatField;
        
        private string dateFormatField;
        
        private string integerFormatField;
        
        private string realFormatField;
        
        private string alignmentField;
        
        private string verticalAlignmentField;

        /// <summary>
        /// The list is the only child-element content, with each item written as its own FieldId
        /// element through that type's own serialization mapping; a null array writes no FieldId
        /// elements, so the request names no fields.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("FieldId")]
        public FieldId[] FieldId {
            get {
                return this.fieldIdField;
            }
            set {
                this.fieldIdField = value;
            }
        }
        
        /// <summary>
        /// A single PageId covers every listed field, so fields on different pages need separate
        /// requests.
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
        /// Format sits next to the type-specific BoolFormat, DateFormat, IntegerFormat and
        /// RealFormat, and the class allows any mix of them to be set at once without choosing
        /// between them.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Format {
            get {
                return this.formatField;
            }
            set {
                this.formatField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string BoolFormat {
            get {
                return this.boolFormatField;
            }
            set {
                this.boolFormatField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string DateFormat {
            get {
                return this.dateFormatField;
            }
            set {
                this.dateFormatField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string IntegerFormat {
            get {
                return this.integerFormatField;
            }
            set {
                this.integerFormatField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string RealFormat {
            get {
                return this.realFormatField;
            }
            set {
                this.realFormatField = value;
            }
        }
        
        /// <summary>
        /// Alignment and VerticalAlignment are plain strings, so no set of allowed values is
        /// enforced here.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Alignment {
            get {
                return this.alignmentField;
            }
            set {
                this.alignmentField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string VerticalAlignment {
            get {
                return this.verticalAlignmentField;
            }
            set {
                this.verticalAlignmentField = value;
            }
        }
    }
}
