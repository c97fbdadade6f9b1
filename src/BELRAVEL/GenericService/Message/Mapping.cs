/*
 * Groups lists of UOComponent names, DisplayComponent names and Map pairs under one element. Each
 * array item is written as its own sibling element, with no wrapper around the group.
 */
namespace Bravilio.BELRAVEL.GenericService.Message {
    /// <summary>
    /// Three optional arrays; an absent one writes no elements.
    /// </summary>
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELGenericServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELGenericServiceMessage.xsd")]
    public class Mapping {
        
        private string[] uOComponentField;
        
        private string[] displayComponentField;
        
        private Map[] mapField;

        /// <summary>
        /// XmlElement on an array makes XmlSerializer write one UOComponent element per entry, so
        /// ["A","B"] becomes two UOComponent siblings. On reading, the repeated elements are
        /// collected back into an array.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("UOComponent")]
        public string[] UOComponent {
            get {
                return this.uOComponentField;
            }
            set {
                this.uOComponentField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute("DisplayComponent")]
        public string[] DisplayComponent {
            get {
                return this.displayComponentField;
            }
            set {
                this.displayComponentField = value;
            }
        }
        
        /// <summary>
        /// This property shares its name with the Map type it holds, and C# resolves the two by
        /// context, so Map[] here still means the class and not this property.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("Map")]
        public Map[] Map {
            get {
                return this.mapField;
            }
            set {
                this.mapField = value;
            }
        }
    }
}
