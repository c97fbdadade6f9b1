/*
 * Asks for objects in fields on one datasheet page to be deleted. Confirmed and PageId are
 * attributes, and each targeted field is a Field child element holding a FieldSelector. It
 * serializes under a DeleteFieldObjects root element in the datasheet-service namespace.
 */
namespace Bravilio.BELRAVEL.DatasheetService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd")]
    public class DeleteFieldObjects {
        
        /// <summary>
        /// Confirmed is a string, so its text is sent verbatim and nothing here checks it for a
        /// boolean form.
        /// </summary>
        private string confirmedField;
        
        private string pageIdField;
        
        private FieldSelector[] fieldField;

        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Confirmed {
            get {
                return this.confirmedField;
            }
            set {
                this.confirmedField = value;
            }
        }
        
        /// <summary>
        /// Names the page whose fields are targeted; a null value omits the attribute.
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
        /// The element name is set to Field, not the type name, so each FieldSelector item becomes
        /// a sibling Field element in array order. A null or empty array writes none.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("Field")]
        public FieldSelector[] Field {
            get {
                return this.fieldField;
            }
            set {
                this.fieldField = value;
            }
        }
    }
}
