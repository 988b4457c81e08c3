namespace ElraLix.Mobile.Common
{
    public class Settings
    {
        public static readonly string urlServiceProxy = "https://services.campaign-proxy.example/";
    }
}
