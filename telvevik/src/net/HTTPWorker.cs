/*
 * Fetches web pages, either waiting for the answer (DoGet) or on a thread of its own (DoAsyncGet,
 * DoAsyncPost, DoAsyncDownload), which ends in DownloadCompleted or DownloadError. Cookies are
 * kept across the requests of one worker. Every address goes through HostMap.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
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
            return Fetch(url, null, null);
        }

        /// <summary>
        /// Posts data (form fields "name=value&amp;...") when it is not null. Saves the answer's bytes
        /// to fileName, which then stands as the response text, when that is not null.
        /// </summary>
        private RequestResponse Fetch(string url, string data, string fileName)
        {
            Uri target = HostMap.Resolve(new Uri(url));
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(target);
            request.CookieContainer = this.cookies;
            if (!string.IsNullOrEmpty(this.userAgent))
            {
                request.UserAgent = this.userAgent;
            }
            if (data != null)
            {
                byte[] body = Encoding.UTF8.GetBytes(data);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
            }
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (Stream stream = response.GetResponseStream())
            {
                RequestResponse r = new RequestResponse();
                if (fileName == null)
                {
                    r.ResponseText = new StreamReader(stream).ReadToEnd();
                }
                else
                {
                    using (FileStream file = File.Create(fileName))
                    {
                        stream.CopyTo(file);
                    }
                    r.ResponseText = fileName;
                }
                r.ResponseUri = response.ResponseUri.ToString();
                r.Cookies = response.Cookies;
                return r;
            }
        }

        public void DoAsyncGet(string url)
        {
            FetchAsync(url, null, null);
        }

        public void DoAsyncPost(string url, string data)
        {
            FetchAsync(url, data, null);
        }

        /// <summary>
        /// Saves the answer to fileName; DownloadCompleted gets fileName as its content.
        /// </summary>
        public void DoAsyncDownload(string url, string fileName)
        {
            FetchAsync(url, null, fileName);
        }

        private void FetchAsync(string url, string data, string fileName)
        {
            Thread worker = new Thread(delegate()
            {
                RequestResponse r;
                try
                {
                    r = Fetch(url, data, fileName);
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
