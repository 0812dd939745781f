/// <summary>
/// The steps of the start reported to the server.
/// </summary>
public enum StepChange
{
    loadGameBegin,
    loadGameSuccess,
}
