/*
 * Gathers repeated Object and Parent child elements under one BatchData root, each kind kept in
 * its own array.
 */
namespace Bravilio.BELRAVEL.MappingService.Message {
    /// <summary>
    /// Several PortAssociativity (Object) and ParentAssociativity (Parent) messages sent as one.
    /// </summary>
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/BELRAVELMappingServiceMessage.xsd", IsNullable=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.Serializable()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/BELRAVELMappingServiceMessage.xsd")]
    public class BatchData {
        
        private Object[] objectField;
        
        private Parent[] parentField;

        /// <summary>
        /// Each array item becomes its own Object element, with no wrapper. A null array adds
        /// nothing, so a batch holding only Parent elements can still be written.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("Object")]
        public Object[] Object {
            get {
                return this.objectField;
            }
            set {
                this.objectField = value;
            }
        }
        
        /// <summary>
        /// The Object and Parent properties share their names with their element types. C# resolves
        /// Object[] and Parent[] to the types, not to these properties.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("Parent")]
        public Parent[] Parent {
            get {
                return this.parentField;
            }
            set {
                this.parentField = value;
            }
        }
    }
}
