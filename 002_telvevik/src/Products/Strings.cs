/*
 * The web addresses of the product. The program asks UpdateCheckURL for the newest version and
 * opens TraditionalUpdateURL, the download page, in the browser.
 */
namespace telvevik.Products
{
    public static class Strings
    {
        public const string TraditionalUpdateURL = "http://www.telvevik.com/pikabot/";
        public const string UpdateCheckURL = "http://update.telvevik.com/pikabot/version";
    }
}
