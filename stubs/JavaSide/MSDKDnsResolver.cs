// Stand-in for Tencent's MSDK HTTP DNS resolver (Java class com.tencent.msdk.dns.MSDKDnsResolver): names resolve through this machine's own resolver.
using System.Linq;
using System.Net;

namespace JavaSide.com.tencent.msdk.dns
{
	public class MSDKDnsResolver
	{
		static readonly MSDKDnsResolver s_Instance = new MSDKDnsResolver();

		public static MSDKDnsResolver getInstance()
		{
			return s_Instance;
		}

		public void init(object context)
		{
		}

		/// <summary>The addresses joined by ';', or "" when the name does not resolve.</summary>
		public string getAddrByName(string domain)
		{
			try
			{
				return string.Join(";", Dns.GetHostAddresses(domain).Select(a => a.ToString()));
			}
			catch (System.Net.Sockets.SocketException)
			{
				return "";
			}
		}
	}
}
