/*
 * Forms a data-model query from four optional comparison children: CONTAINS, EQUALTO, POSTFIX and
 * PREFIX, each carrying lhs, rhs and negated attributes. XmlSerializer writes each non-null
 * property as a child element in declaration order and skips the null ones. A query with only
 * EQUALTO set therefore becomes a QUERY element with a single EQUALTO child.
 */
namespace Bravilio.BELRAVEL.DataModelService.Message {
    /// <summary>
    /// Each comparison is an optional single child; the creator sets exactly one of them.
    /// </summary>
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELDataModelServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELDataModelServiceMessage.xsd")]
    public class QUERY {
        
        /// <summary>
        /// The class itself does not enforce that only one of these four fields is set; any that
        /// are non-null are all serialized.
        /// </summary>
        private CONTAINS cONTAINSField;
        
        private EQUALTO eQUALTOField;
        
        private POSTFIX pOSTFIXField;
        
        private PREFIX pREFIXField;

        /// <summary>
        /// The element name comes from the property name, so renaming the property changes the XML
        /// that is sent.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute()]
        public CONTAINS CONTAINS {
            get {
                return this.cONTAINSField;
            }
            set {
                this.cONTAINSField = value;
            }
        }
        
        /// <summary>
        /// EQUALTO is written after CONTAINS and before POSTFIX, following the order in which the
        /// properties are declared.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute()]
        public EQUALTO EQUALTO {
            get {
                return this.eQUALTOField;
            }
            set {
                this.eQUALTOField = value;
            }
        }
        
        /// <summary>
        /// A null value writes no POSTFIX element, so leaving a comparison unset removes it from
        /// the query entirely.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute()]
        public POSTFIX POSTFIX {
            get {
                return this.pOSTFIXField;
            }
            set {
                this.pOSTFIXField = value;
            }
        }
        
        /// <summary>
        /// PREFIX is the last possible child, since it is declared last.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute()]
        public PREFIX PREFIX {
            get {
                return this.pREFIXField;
            }
            set {
                this.pREFIXField = value;
            }
        }
    }
}
