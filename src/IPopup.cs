using System;

/// <summary>
/// A popup that runs the popup manager's callback when it is done.
/// </summary>
public interface IPopup
{
    void Execute(Action callback);
}
