/// <summary>
/// The guest account kept in the iOS account records.
/// </summary>
[System.Serializable]
public class TouristPlayer
{
}
