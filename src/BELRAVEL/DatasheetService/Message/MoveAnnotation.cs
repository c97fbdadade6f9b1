/*
 * Request naming an annotation on a page by PageId and AnnotationId, together with the X and Y
 * values to give it; all four travel as attributes of the root element.
 */
namespace Bravilio.BELRAVEL.DatasheetService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd")]
    public class MoveAnnotation {
        
        private string pageIdField;
        
        private string annotationIdField;
        
        private string xField;
        
        private string yField;

        /// <summary>
        /// PageId and AnnotationId are sent side by side, and nothing here checks that the
        /// annotation belongs to that page.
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
        /// X and Y are strings, so coordinates are written exactly as the caller formatted them;
        /// for example, X set to "12.5" is written as X="12.5". Parsing and units are left to the
        /// receiver.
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
        /// Either coordinate may be left null, which omits that attribute rather than sending zero.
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
    }
}
