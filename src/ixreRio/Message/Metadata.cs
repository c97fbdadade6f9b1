/*
 * Holds message header values as plain properties over private fields, with no checks and no
 * defaults beyond those of each type. Under XmlSerializer the element names follow the property
 * names exactly, so MessageType is capitalised while messageTime, resourceID and messageID are
 * not.
 */
namespace Bravilio.ixreRio.Message {
    /// <summary>
    /// Header of a BravilioMessage. Children with other names, such as Origin, are kept in Any.
    /// </summary>
    [global::System.Serializable()]
    public class Metadata {
        
        private string messageTypeField;
        
        private global::System.DateTime messageTimeField;
        
        private string resourceIDField;
        
        private string messageIDField;
        
        private global::System.Xml.XmlElement[] anyField;

        public string MessageType {
            get {
                return this.messageTypeField;
            }
            set {
                this.messageTypeField = value;
            }
        }
        
        /// <summary>
        /// A DateTime cannot be null, so a header whose time was never set carries
        /// DateTime.MinValue.
        /// </summary>
        public global::System.DateTime messageTime {
            get {
                return this.messageTimeField;
            }
            set {
                this.messageTimeField = value;
            }
        }
        
        public string resourceID {
            get {
                return this.resourceIDField;
            }
            set {
                this.resourceIDField = value;
            }
        }
        
        public string messageID {
            get {
                return this.messageIDField;
            }
            set {
                this.messageIDField = value;
            }
        }
        
        /// <summary>
        /// On reading, any child element that matches no named property is collected here in
        /// document order.
        /// </summary>
        [global::System.Xml.Serialization.XmlAnyElementAttribute()]
        public global::System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }
}
