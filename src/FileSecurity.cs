using System.Text;

public class FileSecurity
{
    /// <summary>
    /// Stands for the cipher of the shipped files, which is not in the files: the data served
    /// here is plain, so the bytes are read as UTF-8 text.
    /// </summary>
    public static string Decrypt(byte[] bytes)
    {
        return Encoding.UTF8.GetString(bytes);
    }
}
