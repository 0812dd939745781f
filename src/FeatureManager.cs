/*
 * Finds or creates single feature components through one manager and broadcasts logout to all of
 * them. Feature<T>.Instance asks FeatureManager.Feature<T>, which first searches its registered
 * list, then the scene, and only then builds a new child GameObject. Each Feature constructor adds
 * its PlayerLogout to the manager's shared logoutHandler delegate, so FeatureManager.Logout
 * reaches every feature that has been constructed.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[Serializable]
public abstract class Feature<T> : MonoBehaviour where T : MonoBehaviour
{
    public bool enable;
    public bool isInitialized;
    public const ushort versionCode = 1;
    public abstract void Init();
    public abstract void Logout();
    
    public Feature()
    {
        // Subscribing in the constructor means FeatureManager.Instance must already be available
        // whenever a feature object is constructed.
        FeatureManager.Instance.logoutHandler += PlayerLogout;
    }
    public static T Instance
    {
        get
        {

            return FeatureManager.Feature<T>();
        }
    }
     
    void PlayerLogout()
    {
        Logout();
    }
   
}

public class FeatureManager : MonoBehaviorSingleton<FeatureManager>
{
    public Action logoutHandler;
    public List<MonoBehaviour> features = new List<MonoBehaviour>();

    public void InitializeAllFeatures()
    {

    }

    public override void Init()  
    {
        
    }
    public void Logout()
    {
        // The null check covers the case where no feature has subscribed yet.
        if(logoutHandler != null)
        {
            logoutHandler();
        }
    }

    public static T Feature<T>() where T : MonoBehaviour
    {
        if (Instance == null)
        {
            return null;
        }
        // Returns the first registered component whose type is T or derives from T.
        for(int i = 0; i < Instance.features.Count; i++)
        {
            var feature = Instance.features[i];
            if (feature is T)
            {
                return (T)feature;
            }
        }
        return Instance.CreatFeature<T>() as T;
    }

    T CreatFeature<T>() where T : MonoBehaviour
    {
        // An instance found in the scene is returned without being added to features, so each
        // later lookup for that type searches the scene again.
        T t = FindObjectOfType(typeof(T)) as T;
        if(t != null)
        {
            Log.PrintLog("不要重复创建:" + typeof(T).Name, LogChannel.Feature);
            return t;
        }
        // A new instance is parented under the manager and named after its type, then registered,
        // so later lookups find it in the list.
        GameObject go = new GameObject();
        go.transform.SetParent(transform);
        go.name = typeof(T).Name;
        t = go.AddComponent<T>(); 
        features.Add(t);
        return t;
    }
}
