/*
 * Gives the proxy base URL: ELRALIX_PROXY_URL when set, otherwise a fixed default, read again on
 * every access.
 */
namespace ElraLix.Mobile.Common
{
    public class Settings
    {
        public static string urlServiceProxy => System.Environment.GetEnvironmentVariable("ELRALIX_PROXY_URL") ?? "https://services.campaign-proxy.example/";
    }
}
