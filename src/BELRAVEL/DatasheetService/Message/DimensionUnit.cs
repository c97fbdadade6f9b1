/*
 * Describes one unit of a dimension with UnitId and CurrentFormat attributes and four lists of
 * format elements: Default, Decimal, Scientific and Engineering. Each list is written as repeated
 * child elements named after it. It sits in Dimension's DimensionUnit list. Scientific and
 * Engineering keep their Precision (and, for Scientific, Exponent) as strings, so every value in
 * this tree stays text and any parsing is left to the code that uses it.
 */
namespace Bravilio.BELRAVEL.DatasheetService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd")]
    public class DimensionUnit {
        
        /// <summary>
        /// Held as a string, so the serializer copies the attribute text as it is; nothing here
        /// checks it against the four format lists below.
        /// </summary>
        private string currentFormatField;
        
        private string unitIdField;
        
        private Default[] defaultField;
        
        private Decimal[] decimalField;
        
        private Scientific[] scientificField;
        
        private Engineering[] engineeringField;

        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string CurrentFormat {
            get {
                return this.currentFormatField;
            }
            set {
                this.currentFormatField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string UnitId {
            get {
                return this.unitIdField;
            }
            set {
                this.unitIdField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute("Default")]
        public Default[] Default {
            get {
                return this.defaultField;
            }
            set {
                this.defaultField = value;
            }
        }
        
        /// <summary>
        /// The file has no using directives, so Decimal resolves to a type reached through the
        /// enclosing namespaces rather than System.Decimal. The element therefore carries that
        /// type's members, not a bare number.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("Decimal")]
        public Decimal[] Decimal {
            get {
                return this.decimalField;
            }
            set {
                this.decimalField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute("Scientific")]
        public Scientific[] Scientific {
            get {
                return this.scientificField;
            }
            set {
                this.scientificField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute("Engineering")]
        public Engineering[] Engineering {
            get {
                return this.engineeringField;
            }
            set {
                this.engineeringField = value;
            }
        }
    }
}
