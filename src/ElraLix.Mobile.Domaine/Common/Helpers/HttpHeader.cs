/*
 * Turns login credentials into the one string that MobileToProxy puts in the headerContent header:
 * a Login_Exchange, with Crypto.PrivateKey added, is serialized to JSON and passed through
 * Crypto.Base64Encode. UnpackLoginHeader runs Crypto.Base64Decode and then JSON deserialization.
 */
using Newtonsoft.Json;
using ElraLix.Mobile.Common.Tools;

namespace ElraLix.Mobile.Common.Helpers
{
    public class HttpHeader
    {
        public static string PackLoginHeader(string LogicalName, string Username, string Password)
        {
            return Crypto.Base64Encode(JsonConvert.SerializeObject(new Login_Exchange()
            {
                LogicalName = LogicalName,
                Login = Username,
                Password = Password,
                PrivateKey = Crypto.PrivateKey
            }));
        }

        public static Login_Exchange UnpackLoginHeader(string packedHeader)
        {
            return JsonConvert.DeserializeObject<Login_Exchange>(Crypto.Base64Decode(packedHeader));
        }
    }
}
