namespace Fuel.AmfNet
{
    /// <summary>
    /// One reply of an AMF message: the target id it answers, "/onResult" or "/onStatus", and the
    /// value.
    /// </summary>
    public class Response
    {
        public string Target;
        public string CallBack;
        public object Data;
    }
}
