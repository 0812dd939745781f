/// <summary>
/// One running event: its id (ActivityType) and its start and end in epoch seconds.
/// </summary>
public class ActivityBase
{
    public int id;
    public long startDate;
    public long endDate;
}
