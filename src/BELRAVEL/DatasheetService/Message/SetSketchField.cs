/*
 * Sets a sketch on one field. PageId and FieldId pick the field, TLX, TLY, BRX and BRY are four
 * further attributes, and Value carries the content. All seven are string attributes on one
 * element with no children, so callers must format any numbers themselves, and nothing here parses
 * or checks them.
 */
namespace Bravilio.BELRAVEL.DatasheetService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd")]
    public class SetSketchField {
        
        private string pageIdField;
        
        private string fieldIdField;
        
        /// <summary>
        /// Nothing here ties the TLX, TLY, BRX and BRY values together, so one can be set without
        /// the others; any left null is omitted from the XML.
        /// </summary>
        private string tLXField;
        
        private string tLYField;
        
        private string bRXField;
        
        private string bRYField;
        
        private string valueField;

        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string PageId {
            get {
                return this.pageIdField;
            }
            set {
                this.pageIdField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string FieldId {
            get {
                return this.fieldIdField;
            }
            set {
                this.fieldIdField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string TLX {
            get {
                return this.tLXField;
            }
            set {
                this.tLXField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string TLY {
            get {
                return this.tLYField;
            }
            set {
                this.tLYField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string BRX {
            get {
                return this.bRXField;
            }
            set {
                this.bRXField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string BRY {
            get {
                return this.bRYField;
            }
            set {
                this.bRYField = value;
            }
        }
        
        /// <summary>
        /// Value is written as an attribute, not as element text, so the whole content travels
        /// inside one quoted attribute, with the serializer escaping characters such as quotes and
        /// ampersands.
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
    }
}
