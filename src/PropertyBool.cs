/// <summary>
/// A selection flag of a list item.
/// </summary>
public class PropertyBool
{
}
