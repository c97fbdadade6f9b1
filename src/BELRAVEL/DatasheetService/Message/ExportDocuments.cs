/*
 * Holds only a list of Datasheet entries, written as repeated Datasheet elements with no wrapper.
 * ExportExcelDocument and ExportPDFDocument have the identical shape and differ only in their root
 * element name.
 */
namespace Bravilio.BELRAVEL.DatasheetService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd")]
    public class ExportDocuments {
        
        private Datasheet[] datasheetField;

        /// <summary>
        /// Leaving this null sends a bare root element with no Datasheet children.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("Datasheet")]
        public Datasheet[] Datasheet {
            get {
                return this.datasheetField;
            }
            set {
                this.datasheetField = value;
            }
        }
    }
}
