/// <summary>
/// Which folder a versioned file belongs to.
/// </summary>
public enum VersionFileType
{
    ConfigFile,
    LocalizationFile,
}
