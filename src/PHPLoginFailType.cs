/// <summary>
/// Login failure reasons, in declaration order from NetworkError (0) to RequireBirthday (7).
/// </summary>
public enum PHPLoginFailType
{
    NetworkError,
    VersionOld,
    ServerMaintenance,
    NormalFeedback,
    PurchaseFeedback,
    BirthdayDateFormatError,
    AgeNotMatch,
    RequireBirthday,
}
