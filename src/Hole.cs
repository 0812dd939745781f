using UnityEngine;

/// <summary>
/// A hole a mole comes out of.
/// </summary>
public class Hole : MonoBehaviour
{
}
