using System.Collections;

/// <summary>
/// The hand reward event: keeps its entry.
/// </summary>
public class HandReawardManager : Singleton<HandReawardManager>
{
    public IDictionary data;

    public void SetData(IDictionary data)
    {
        this.data = data;
    }
}
