using System;
using UnityEngine;

/// <summary>
/// Loads the game's scenes.
/// </summary>
public class SceneLoaderManager : MonoBehaviorSingleton<SceneLoaderManager>
{
    public string currentSceneName;

    public override void Init()
    {
    }

    /// <summary>
    /// Loads a scene outside any task chain.
    /// </summary>
    public static void LoadNoTaskOnlyScene(string sceneName)
    {
        throw new NotImplementedException("Guest login to the game server, logout, and the login failure paths");
    }
}
