/// <summary>
/// One address of the game's web server: protocol, domain and path. An empty part takes its
/// default (ProtocolDefault, DomainDefault).
/// </summary>
[System.Serializable]
public class ServerUrl
{
    public string protocol;
    public string domain;
    public string path;

    public ServerUrl()
    {
    }

    public ServerUrl(ServerUrl url)
    {
        this.protocol = url.protocol;
        this.domain = url.domain;
        this.path = url.path;
    }
}
