/*
 * Credential bundle that HttpHeader serializes into the login header and reads back from it.
 */
namespace ElraLix.Mobile
{
    public class Login_Exchange
    {
        public string PrivateKey { get; set; }
        public string LogicalName { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }
    }
}
