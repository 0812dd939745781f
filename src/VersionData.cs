/// <summary>
/// One entry of a version list (ConfigsVersion.json): a file, its version and whether it is
/// encrypted (1) or plain (0).
/// </summary>
public class VersionData
{
    public VersionFileType versionFileType;
    public string fileName;
    public string path;
    public int version;
    public int encrypt;

    /// <summary>
    /// The same file: type, name and path agree, whatever the version.
    /// </summary>
    public bool Equals3(VersionData data)
    {
        return data != null && versionFileType == data.versionFileType && fileName == data.fileName && path == data.path;
    }
}
