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
        enable = false;
    }
}
