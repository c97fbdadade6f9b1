/*
 * Wraps a list of Dimension entries as repeated Dimension elements under one root. The XmlRoot
 * attribute lets it be read or written on its own, and each Dimension in turn nests its
 * DimensionUnit formats.
 */
namespace Bravilio.BELRAVEL.DatasheetService.Message {
    /// <summary>
    /// The ChangeDimensionUnit document, sent alone without the XMLMessage envelope.
    /// </summary>
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELDatasheetServiceMessage.xsd")]
    public class Dimensions {
        
        private Dimension[] dimensionField;

        /// <summary>
        /// A null or empty array writes no Dimension elements, so such a document carries only the
        /// root.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("Dimension")]
        public Dimension[] Dimension {
            get {
                return this.dimensionField;
            }
            set {
                this.dimensionField = value;
            }
        }
    }
}
