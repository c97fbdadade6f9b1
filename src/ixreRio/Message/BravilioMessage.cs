namespace Bravilio.ixreRio.Message {
    /// <summary>
    /// Root of every message sent to the web client. The XmlInclude lets the serializer built for
    /// this type write a WebsocketMessage, tagged with xsi:type.
    /// </summary>
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(WebsocketMessage))]
    [global::System.Serializable()]
    public class BravilioMessage {
        
        private Metadata metadataField;

        public Metadata Metadata {
            get {
                return this.metadataField;
            }
            set {
                this.metadataField = value;
            }
        }
    }
}
