/// <summary>
/// A popup button; a one-button box uses only Ok.
/// </summary>
public enum ButtonIndex
{
    Left,
    Right,
    Ok,
}
