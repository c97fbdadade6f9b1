namespace Bravilio.ixreRio.BELRAVEL.Messaging
{
    /// <summary>
    /// Builds the message of one back-end service from a MessageInformation. The result is stored
    /// in obj.Message and also returned.
    /// </summary>
    public interface IServiceMessageCreator
    {
        string createServiceMessage(MessageInformation obj);
    }
}
