/// <summary>
/// The guest account kept in the iOS account records: the uuid it logs in with.
/// </summary>
[System.Serializable]
public class TouristPlayer
{
    public string uuid;
}
