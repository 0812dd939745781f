/// <summary>
/// The two kinds a cupid choice can take: Heart or Balloon.
/// </summary>
public enum CupidChooseType
{
    Heart,
    Balloon,
}
