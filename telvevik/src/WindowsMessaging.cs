/*
 * Window message numbers used when talking to native windows.
 */
namespace telvevik
{
    public class WindowsMessaging
    {
        public enum WindowMessage
        {
        }
    }
}
