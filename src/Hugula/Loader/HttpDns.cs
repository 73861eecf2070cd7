using System;

namespace Hugula.Loader
{
    /// <summary>
    /// The hook that resolves a host name before a web request. When set, it is called with the
    /// host name and must call back with the host name and the address to use in its place.
    /// </summary>
    public static class HttpDns
    {
        public static Action<string, Action<string, string>> GetHttpDsnIp;
    }
}
