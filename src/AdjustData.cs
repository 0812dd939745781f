/// <summary>
/// The attribution settings of a platform in BaseConfigs.json.
/// </summary>
public class AdjustData
{
}
