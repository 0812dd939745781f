using System;

/// <summary>
/// Game-wide events of the scenes.
/// </summary>
public class EventSystem : Singleton<EventSystem>
{
    public Action loginSceneLoadCompleteHandler;
}
