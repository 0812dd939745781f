/*
 * Adds the shared click effect to this GameObject on Start.
 */
using UnityEngine;

public class ButtonClickEffect : MonoBehaviour {
    void Start()
    {
        GameObjectUtility.AddClickEffect(gameObject);
    }
}
