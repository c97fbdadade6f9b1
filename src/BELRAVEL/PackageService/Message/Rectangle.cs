/*
 * Gives a rectangle as four attributes, Xmin, Ymin, Xmax and Ymax, on an element with no children,
 * and serves as the item type of the Rectangle list on Objects. The bounds are strings, so they
 * are not parsed, and nothing checks that Xmin is at most Xmax or that Ymin is at most Ymax.
 */
namespace Bravilio.BELRAVEL.PackageService.Message {
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELPackageServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELPackageServiceMessage.xsd")]
    public class Rectangle {
        
        private string xminField;
        
        private string yminField;
        
        private string xmaxField;
        
        private string ymaxField;

        /// <summary>
        /// For example, Xmin "0", Ymin "0", Xmax "10" and Ymax "5" give &lt;Rectangle Xmin="0"
        /// Ymin="0" Xmax="10" Ymax="5" /&gt;, a box 10 wide and 5 high if the receiver reads the
        /// values as numbers.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Xmin {
            get {
                return this.xminField;
            }
            set {
                this.xminField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Ymin {
            get {
                return this.yminField;
            }
            set {
                this.yminField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Xmax {
            get {
                return this.xmaxField;
            }
            set {
                this.xmaxField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Ymax {
            get {
                return this.ymaxField;
            }
            set {
                this.ymaxField = value;
            }
        }
    }
}
