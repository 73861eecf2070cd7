using System;
using System.Security.Cryptography;
using System.Text;
using SLua;

namespace Hugula.Cryptograph
{
    /// <summary>
    /// MD5 digests as 32 lower-case hex digits.
    /// </summary>
    [CustomLuaClass]
    public static class CryptographHelper
    {
        /// <summary>
        /// The MD5 of the text's UTF-8 bytes, e.g. "" gives "d41d8cd98f00b204e9800998ecf8427e".
        /// </summary>
        public static string Md5String(string source)
        {
            return Md5BytesTo32(Encoding.UTF8.GetBytes(source));
        }

        public static string Md5BytesTo32(byte[] bytes)
        {
            return Convert.ToHexString(MD5.HashData(bytes)).ToLowerInvariant();
        }
    }
}
