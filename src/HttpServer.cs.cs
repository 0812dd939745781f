/*
 * A ScriptableObject holding only a private country string, with no behavior.
 */
using UnityEngine;
using LitJson;

public class HttpServer : ScriptableObject
{
    private string country;
}
