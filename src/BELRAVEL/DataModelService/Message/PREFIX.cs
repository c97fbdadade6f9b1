/*
 * Holds one comparison for a query as lhs, rhs and negated attributes of a PREFIX element. QUERY
 * can carry it in place of the other three comparisons, which share this shape.
 */
namespace Bravilio.BELRAVEL.DataModelService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELDataModelServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELDataModelServiceMessage.xsd")]
    public class PREFIX {
        
        private string lhsField;
        
        private string rhsField;
        
        private string negatedField;

        /// <summary>
        /// The left operand is sent as text; a null value drops the attribute.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string lhs {
            get {
                return this.lhsField;
            }
            set {
                this.lhsField = value;
            }
        }
        
        /// <summary>
        /// The right operand; for example rhs set to "AB" is written as rhs="AB", and any
        /// XML-special characters are escaped by the serializer.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string rhs {
            get {
                return this.rhsField;
            }
            set {
                this.rhsField = value;
            }
        }
        
        /// <summary>
        /// The negation marker is free text; whatever string is set, including an empty one, is
        /// written as the negated attribute, and only null leaves it out.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string negated {
            get {
                return this.negatedField;
            }
            set {
                this.negatedField = value;
            }
        }
    }
}
