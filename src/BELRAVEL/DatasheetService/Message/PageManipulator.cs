/*
 * Serializes as a root element named Page rather than PageManipulator, carrying ObjectId,
 * TemplateId and TemplatePageId as attributes and no child content.
 */
namespace Bravilio.BELRAVEL.DatasheetService.Message {
    /// <summary>
    /// The explicit name "Page" is what appears in the XML, so renaming the class leaves the wire
    /// format unchanged, while editing this string changes the element that readers must match.
    /// </summary>
    [global::System.Xml.Serialization.XmlRootAttribute("Page", Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd")]
    public class PageManipulator {
        
        private string objectIdField;
        
        private string templateIdField;
        
        private string templatePageIdField;

        /// <summary>
        /// All three ids are independent strings; any of them may be null, and that attribute is
        /// then left out.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string ObjectId {
            get {
                return this.objectIdField;
            }
            set {
                this.objectIdField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string TemplateId {
            get {
                return this.templateIdField;
            }
            set {
                this.templateIdField = value;
            }
        }
        
        /// <summary>
        /// TemplatePageId is stored separately from TemplateId, and nothing here checks that the
        /// two agree.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string TemplatePageId {
            get {
                return this.templatePageIdField;
            }
            set {
                this.templatePageIdField = value;
            }
        }
    }
}
