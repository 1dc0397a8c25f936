/*
 * File downloads in the manner of the Basic runtime's network object. The address goes through
 * HostMap. showUI asks for no window here: callers pass false.
 */
using System;
using System.IO;
using System.Net;

namespace telvevik.My
{
    public static class Net
    {
        public static void DownloadFile(string address, string destinationFileName, string userName, string password, bool showUI, int connectionTimeout, bool overwrite)
        {
            if (!overwrite && File.Exists(destinationFileName))
            {
                throw new IOException(destinationFileName);
            }
            WebRequest request = WebRequest.Create(telvevik.net.HostMap.Resolve(new Uri(address)));
            request.Timeout = connectionTimeout;
            if (!string.IsNullOrEmpty(userName))
            {
                request.Credentials = new NetworkCredential(userName, password);
            }
            using (WebResponse response = request.GetResponse())
            using (Stream input = response.GetResponseStream())
            using (FileStream output = File.Create(destinationFileName))
            {
                input.CopyTo(output);
            }
        }
    }
}
