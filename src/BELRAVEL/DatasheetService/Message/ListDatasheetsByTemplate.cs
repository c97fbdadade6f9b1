/*
 * Request carrying a list of TemplateId strings, each written as a separate TemplateId child
 * element of the root and nothing more.
 */
namespace Bravilio.BELRAVEL.DatasheetService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd")]
    public class ListDatasheetsByTemplate {
        
        private string[] templateIdField;

        /// <summary>
        /// Each array entry becomes its own element in array order; a null array writes none, so
        /// the request then carries no ids at all.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("TemplateId")]
        public string[] TemplateId {
            get {
                return this.templateIdField;
            }
            set {
                this.templateIdField = value;
            }
        }
    }
}
