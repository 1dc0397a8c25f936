/*
 * The web addresses of the product. The program asks UpdateCheckURL for the newest version, asks
 * DateCheckURL for the server's date at start, and opens TraditionalUpdateURL (the download page),
 * HelpURL and SupportURL in the browser.
 */
namespace telvevik.Products
{
    public static class Strings
    {
        public const string TraditionalUpdateURL = "http://www.telvevik.com/pikabot/";
        public const string UpdateCheckURL = "http://update.telvevik.com/pikabot/version";
        public const string DateCheckURL = "http://www.telvevik.com/pikabot/date";
        public const string HelpURL = "http://www.telvevik.com/pikabot/help/";
        public const string SupportURL = "http://www.telvevik.com/pikabot/support/";
    }
}
