using System;

/// <summary>
/// The multiple-guess-card side game as a feature: enable says whether the server offers it.
/// </summary>
public class MultipleGuessCardData : Feature<MultipleGuessCardData>
{
    public override void Init()
    {
    }

    public override void Logout()
    {
        throw new NotImplementedException("Login that resumes a table or the side game");
    }
}
