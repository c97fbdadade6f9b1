/*
 * Request setting the Value of an annotation identified by PageId and AnnotationId; all three are
 * attributes of the root element.
 */
namespace Bravilio.BELRAVEL.DatasheetService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd")]
    public class SetAnnotation {
        
        private string pageIdField;
        
        private string annotationIdField;
        
        private string valueField;

        /// <summary>
        /// The PageId and AnnotationId pair is sent as given, and nothing here checks that the
        /// annotation exists on that page.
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
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string AnnotationId {
            get {
                return this.annotationIdField;
            }
            set {
                this.annotationIdField = value;
            }
        }
        
        /// <summary>
        /// Value is free text; null omits it, which differs from sending an empty string.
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
