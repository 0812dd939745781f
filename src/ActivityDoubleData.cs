/*
 * Copies a fixed markup string into context when the component starts, then writes context into
 * the bound Text every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActivityDoubleData : MonoBehaviour
{
    public Text  text;

    public string context; 

    void Start()
    {
        context = "<blockquote>ffffffffffffffffffffffffffffffffffffffffffffffffffffffffffffffffff</blockquote>" ;

    }

    void Update()
    {
        text.text = context;
    }
}
