namespace Fuel.AmfNet
{
    /// <summary>
    /// One call of an AMF message: the remote method, its class, the target id the reply comes
    /// back under, and the arguments.
    /// </summary>
    public class Body
    {
        public string Method;
        public string MethodType;
        public string Target;
        public object Param;

        public Body(string method, string methodType, string target, object param)
        {
            Method = method;
            MethodType = methodType;
            Target = target;
            Param = param;
        }
    }
}
