/// <summary>
/// Serializable record holding a chat message's sender, its text and a mine flag that defaults to
/// true.
/// </summary>
[System.Serializable]
public class ChatEntry
{
    public string sender = "";
    public string text = "";

    public bool mine = true;
}
