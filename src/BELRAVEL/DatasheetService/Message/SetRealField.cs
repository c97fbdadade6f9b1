/*
 * Request setting a real-number field's Value on a page, with optional Published, Index, Prefix,
 * Postfix, Format, Substitution, ConfirmedClass and RealFormat. All eleven members are string
 * attributes of the root element, and null ones are omitted. It matches SetIntegerField except
 * that RealFormat replaces IntegerFormat and is declared last.
 */
namespace Bravilio.BELRAVEL.DatasheetService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd")]
    public class SetRealField {
        
        private string pageIdField;
        
        private string fieldIdField;
        
        private string valueField;
        
        private string publishedField;
        
        private string indexField;
        
        private string prefixField;
        
        private string postfixField;
        
        private string formatField;
        
        private string substitutionField;
        
        private string confirmedClassField;
        
        private string realFormatField;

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
        
        /// <summary>
        /// The number is text, so the caller's formatting is kept exactly; for example, "3.10"
        /// stays "3.10" rather than becoming 3.1, and the decimal separator is whatever the caller
        /// wrote.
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
        /// Published is independent of Value, and nothing here derives or compares them.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Published {
            get {
                return this.publishedField;
            }
            set {
                this.publishedField = value;
            }
        }
        
        /// <summary>
        /// Index is optional; null omits it rather than sending "0".
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }
        
        /// <summary>
        /// Prefix and Postfix are separate strings, never joined to Value here.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Prefix {
            get {
                return this.prefixField;
            }
            set {
                this.prefixField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Postfix {
            get {
                return this.postfixField;
            }
            set {
                this.postfixField = value;
            }
        }
        
        /// <summary>
        /// Format and RealFormat can both be sent, and this class does not choose between them.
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
        
        /// <summary>
        /// Substitution is free text passed through without interpretation.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Substitution {
            get {
                return this.substitutionField;
            }
            set {
                this.substitutionField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string ConfirmedClass {
            get {
                return this.confirmedClassField;
            }
            set {
                this.confirmedClassField = value;
            }
        }
        
        /// <summary>
        /// Declared after ConfirmedClass, so it is written last, which affects only attribute order
        /// and not meaning.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string RealFormat {
            get {
                return this.realFormatField;
            }
            set {
                this.realFormatField = value;
            }
        }
    }
}
