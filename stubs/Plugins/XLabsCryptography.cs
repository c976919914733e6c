// Stand-in for the XLabs.Cryptography package (not served by any registry): MD5 hands on to
// System.Security.Cryptography.MD5.
namespace XLabs.Cryptography
{
    public class MD5CryptoServiceProvider
    {
        public byte[] ComputeHash(byte[] buffer)
        {
            using (var md5 = System.Security.Cryptography.MD5.Create())
                return md5.ComputeHash(buffer);
        }
    }
}
