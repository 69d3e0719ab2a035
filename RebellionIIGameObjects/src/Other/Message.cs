/*
 * Holds a message's title, text, texture name, read flag and category in private fields. Only the
 * five-argument constructor sets them; the empty constructor leaves all at defaults.
 */
namespace RebellionII.GameObjects.Other
{
    public class Message
    {
        string sTitle;
        string sMessage;
        string sTexture;
        bool bIsRead;
        MessageType eType;

        public Message(string title, string message, string texture, bool isRead, MessageType type)
        {
            sTitle = title;
            sMessage = message;
            sTexture = texture;
            bIsRead = isRead;
            eType = type;
        }

        public Message()
        {
        }
    }
}
