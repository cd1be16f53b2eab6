/*
 * An empty marker interface that declares no members.
 */
namespace TelleVan.Messages
{
    public interface IMessage
    {
    }
}
