/*
 * Declares one message kind, WebSocketMessage, as its only member.
 */
namespace Bravilio.ixreRio.Message
{
    public enum MessageType
    {
        WebSocketMessage
    }
}
