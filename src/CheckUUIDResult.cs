/// <summary>
/// The reply of the uuid check (PHPCheckUUIDResult.ParseXml).
/// </summary>
public class CheckUUIDResult
{
    public int errorCode;
    public string returnNo;
    public string returnMsg;
    public string uid;
}
