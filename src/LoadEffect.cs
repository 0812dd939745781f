using UnityEngine;

/// <summary>
/// The spinner shown while a view waits for the server.
/// </summary>
public class LoadEffect : MonoBehaviour
{
}
