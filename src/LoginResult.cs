/// <summary>
/// The reply of the HTTP login. errorCode is -1 when the reply was not readable.
/// </summary>
public class LoginResult
{
    public int errorCode;
    public string returnNo;
    public string returnMsg;
    public string uid;
    public string token;
    public string game_server_ip;
    public string game_server_port;
    public string bind_app_id;
    public int show_select_gender;
    public string min_version;
}
