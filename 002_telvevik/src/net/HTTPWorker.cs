/*
 * Fetches web pages, either waiting for the answer (DoGet) or on a thread of its own (DoAsyncGet),
 * which ends in DownloadCompleted or DownloadError. Cookies are kept across the requests of one
 * worker. Every address goes through HostMap.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace telvevik.net
{
    public class RequestResponse
    {
        public string ResponseText;
        public string ResponseUri;
        public CookieCollection Cookies;
    }

    public class HTTPWorker
    {
        public delegate void DownloadCompletedHandler(HTTPWorker sender, string content, string responseUri, CookieCollection cookies, object state);
        public delegate void DownloadErrorHandler(HTTPWorker sender, Exception error, object state);

        public event DownloadCompletedHandler DownloadCompleted;
        public event DownloadErrorHandler DownloadError;

        private readonly object state;
        private readonly string userAgent;
        private readonly CookieContainer cookies = new CookieContainer();

        /// <summary>
        /// state is handed back to the callbacks; an empty userAgent sends none.
        /// </summary>
        public HTTPWorker(object state, string userAgent)
        {
            this.state = state;
            this.userAgent = userAgent;
        }

        public RequestResponse DoGet(string url)
        {
            Uri target = HostMap.Resolve(new Uri(url));
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(target);
            request.CookieContainer = this.cookies;
            if (!string.IsNullOrEmpty(this.userAgent))
            {
                request.UserAgent = this.userAgent;
            }
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                RequestResponse r = new RequestResponse();
                r.ResponseText = reader.ReadToEnd();
                r.ResponseUri = response.ResponseUri.ToString();
                r.Cookies = response.Cookies;
                return r;
            }
        }

        public void DoAsyncGet(string url)
        {
            Thread worker = new Thread(delegate()
            {
                RequestResponse r;
                try
                {
                    r = DoGet(url);
                }
                catch (Exception ex)
                {
                    if (DownloadError != null)
                    {
                        DownloadError(this, ex, this.state);
                    }
                    return;
                }
                if (DownloadCompleted != null)
                {
                    DownloadCompleted(this, r.ResponseText, r.ResponseUri, r.Cookies, this.state);
                }
            });
            worker.IsBackground = true;
            worker.Start();
        }
    }
}
