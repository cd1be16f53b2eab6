/*
 * Declares the callback type that receives an IMessage.
 */
namespace TelleVan.Messages
{
    public delegate void MessageHandler(IMessage rMessage);
}
