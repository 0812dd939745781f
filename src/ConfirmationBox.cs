/// <summary>
/// A message box with one or two buttons.
/// </summary>
public class ConfirmationBox
{
    public delegate void TouchBoxButton(string tag, ButtonIndex index);
}
