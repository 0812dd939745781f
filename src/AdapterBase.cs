/*
 * Base for UI components that change their own layout on wide screens: Awake and Start forward to
 * overridable hooks, and the default Awake hook calls AndroidAdapter only when the shared static
 * full-display flag is already set.
 */
using UnityEngine;



public abstract class AdapterBase : MonoBehaviour
{
   public static bool IsIPhoneX = false;
   public static bool IsAndroidFullDisplay = false;
   void Awake()
    {
        CustomAwake();
    }
   void Start()
    {
        CustomStart();
    }

    protected virtual void CustomAwake()
    {
        if (IsAndroidFullDisplay)
        {  
            AndroidAdapter();
        }
    }
    protected virtual void CustomStart() {  }
   
    //适配IPhoneX
    protected virtual void IOSAdapter()
    {
          
    } 
    protected virtual void AndroidAdapter()
    {
       
    }

    public static bool IsFullScreen()
    {
        // Sets the shared flag from the aspect ratio: 2160x1080 gives 2.0 and true, while
        // 1920x1080 gives about 1.78 and false. It must run before any adapter's Awake, because
        // that is the only point where the flag is read.
        AdapterBase.IsAndroidFullDisplay = (float)Screen.width / (float)Screen.height >= 2;
        return AdapterBase.IsAndroidFullDisplay ;
    }
}
