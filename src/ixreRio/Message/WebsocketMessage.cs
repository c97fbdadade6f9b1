namespace Bravilio.ixreRio.Message {
    /// <summary>
    /// A reply for the WebSocket: the JSON text travels as the JsonMessage element.
    /// </summary>
    [global::System.Serializable()]
    public class WebsocketMessage : BravilioMessage {
        
        private string jsonMessageField;

        public string JsonMessage {
            get {
                return this.jsonMessageField;
            }
            set {
                this.jsonMessageField = value;
            }
        }
    }
}
