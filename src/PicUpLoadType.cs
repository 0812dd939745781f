/// <summary>
/// Upload stages passed to PersonInfoManager's picUpLoadStartDelegate: start, success, failure.
/// </summary>
public enum PicUpLoadType
{
    StartUpload,
    UploadSuccess,
    UploadFailed,
}
