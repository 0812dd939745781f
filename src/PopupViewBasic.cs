/*
 * Base popup that closes by asking PopupsManager to remove its own object.
 */
using UnityEngine;
public class PopupViewBasic : MonoBehaviour {

    protected virtual void Close() {
        MonoBehaviorSingleton<PopupsManager>.Instance.Remove(gameObject);
    }
}
