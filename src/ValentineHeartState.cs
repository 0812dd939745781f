/// <summary>
/// States of the event's heart, cast from the state's heartState byte.
/// </summary>
public enum ValentineHeartState
{
    Hide,
    Normal,
    Stay,
}
