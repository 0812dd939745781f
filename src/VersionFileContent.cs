using System.Collections.Generic;

/// <summary>
/// A version list as served and shipped (ConfigsVersion.json).
/// </summary>
public class VersionFileContent
{
    public List<VersionData> datas = new List<VersionData>();
}
