/// <summary>
/// The table chat.
/// </summary>
public class ChatManager : Singleton<ChatManager>
{
    public int sitDownChat;
}
