using System;

/// <summary>
/// The multiple-guess-card side game.
/// </summary>
public class MultipleGuessCardManager : Singleton<MultipleGuessCardManager>
{
    public void TriggerReconnectEvent()
    {
        throw new NotImplementedException("Login that resumes a table or the side game");
    }

    public void Reset()
    {
        throw new NotImplementedException("Login that resumes a table or the side game");
    }
}
