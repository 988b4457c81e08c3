using System;
using System.Text;

namespace ElraLix.Mobile.Common.Tools
{
    /// <summary>
    /// Encodage de l'entête de connexion envoyée au proxy.
    /// </summary>
    public static class Crypto
    {
        /// <summary>
        /// Clé de l'application, transmise au proxy dans chaque entête de connexion : le réglage
        /// ELRALIX_PRIVATE_KEY, sinon la clé livrée.
        /// </summary>
        public static string PrivateKey => Environment.GetEnvironmentVariable("ELRALIX_PRIVATE_KEY") ?? "ElraLix-Mobile-7f3c9a2e";

        /// <summary>
        /// UTF-8 bytes, then Base64: "é" becomes "w6k=".
        /// </summary>
        public static string Base64Encode(string plainText)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(plainText));
        }

        /// <summary>
        /// Inverse of Base64Encode. Throws FormatException when the input is not valid Base64.
        /// </summary>
        public static string Base64Decode(string base64EncodedData)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(base64EncodedData));
        }
    }
}
