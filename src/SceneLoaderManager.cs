using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads the game's scenes. Scenes are named and empty: a scene is a root object of its name.
/// </summary>
public class SceneLoaderManager : MonoBehaviorSingleton<SceneLoaderManager>
{
    public string currentSceneName;
    private GameObject sceneRoot;

    public override void Init()
    {
    }

    /// <summary>
    /// Loads a scene outside any task chain.
    /// </summary>
    public static void LoadNoTaskOnlyScene(string sceneName)
    {
        Instance.UnloadScene();
        SceneManager.LoadScene(sceneName);
        Instance.currentSceneName = sceneName;
        Instance.sceneRoot = new GameObject(sceneName);
        Log.PrintLog("scene: " + sceneName, LogChannel.Normal);
        if (sceneName == "Login" && Singleton<EventSystem>.Instance.loginSceneLoadCompleteHandler != null)
        {
            Singleton<EventSystem>.Instance.loginSceneLoadCompleteHandler();
        }
    }

    public void UnloadScene()
    {
        if (sceneRoot != null)
        {
            Destroy(sceneRoot);
        }
        currentSceneName = null;
    }
}
