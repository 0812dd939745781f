// Stand-in for Unity's scene manager (scenes are names only) and the Android Java bridge, which
// reaches no phone: each call is recorded and answered with a plain default (permissions granted,
// purchases cancelled).
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public bool isLoaded { get { return name != null; } }
        public int buildIndex { get { return -1; } }
    }
    public enum LoadSceneMode { Single, Additive }

    public static class SceneManager
    {
        static Scene active;
        public static event Action<Scene, LoadSceneMode> sceneLoaded;
        public static event Action<Scene> sceneUnloaded;
        public static Scene GetActiveScene() { return active; }
        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single && active.name != null) sceneUnloaded?.Invoke(active);
            active = new Scene { name = sceneName };
            sceneLoaded?.Invoke(active, mode);
        }
        public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            LoadScene(sceneName, mode);
            return new AsyncOperation { isDone = true };
        }
        public static AsyncOperation UnloadSceneAsync(string sceneName)
        {
            if (active.name == sceneName) { sceneUnloaded?.Invoke(active); active = new Scene(); }
            return new AsyncOperation { isDone = true };
        }
    }
}

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        /// <summary>Every call made on any Java object, as "Class.method(args)".</summary>
        public static readonly List<string> calls = new List<string>();
        public readonly string className;
        public AndroidJavaObject(string className, params object[] args) { this.className = className; }

        protected void Record(string method, object[] args)
        {
            calls.Add(className + "." + method + "(" + string.Join(",", args ?? new object[0]) + ")");
        }
        public void Call(string methodName, params object[] args)
        {
            Record(methodName, args);
            // The phone asks the player, who answers as the grant setting says.
            if (methodName == "RequestPermission")
            {
                var granter = GameObject.Find("AndroidPermissionGranter");
                if (granter != null) granter.SendMessage(permissionsGranted ? "OnGranter" : "OnDenied", args[0]);
            }
            // No store is here: the plugin side reports every purchase cancelled, as it does when
            // the player backs out of the store's sheet.
            if (methodName == "purchase")
            {
                var callback = GameObject.Find("PurchaseCallback");
                if (callback != null) callback.SendMessage("PurchaseCancelled", args[0]);
            }
        }
        /// <summary>What a permission check answers; a test's own call may refuse.</summary>
        public static bool permissionsGranted = true;
        public T Call<T>(string methodName, params object[] args)
        {
            Record(methodName, args);
            if (typeof(T) == typeof(bool) && methodName.Contains("Permission")) return (T)(object)permissionsGranted;
            return Default<T>();
        }
        public void CallStatic(string methodName, params object[] args) { Record(methodName, args); }
        public T CallStatic<T>(string methodName, params object[] args) { Record(methodName, args); return Default<T>(); }
        public T Get<T>(string fieldName) { return Default<T>(); }
        public T GetStatic<T>(string fieldName) { return Default<T>(); }

        T Default<T>()
        {
            if (typeof(T) == typeof(string)) return (T)(object)"";
            if (typeof(AndroidJavaObject).IsAssignableFrom(typeof(T))) return (T)(object)new AndroidJavaObject(className);
            return default(T);
        }
        public void Dispose() { }
    }
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
