/*
 * Performs one HTTP request and returns the response body as text. All requests share one static
 * cookie container, so cookies set by one response go out with later requests. For POST the
 * form-encoded body is written before the response is read. The body is decoded with the charset
 * the server declares and returned only for status 200; otherwise the result is null.
 */
using System.Text;

using System.IO;
using System.Net;
using System.Web;

namespace 디씨헌터
{
    public class OpenURL
    {
        public static CookieContainer cook = new CookieContainer();
        /// <summary>
        /// AccessTime, in milliseconds, bounds both the whole request and each stream read or
        /// write. A timeout surfaces as WebException, which derives from InvalidOperationException,
        /// so callers' InvalidOperationException handlers catch it.
        /// </summary>
        public string OU(string URL, string Method = "GET", string PostData = null, string Referer = null, int AccessTime = 5000)
        {
            string st = null;
            HttpWebRequest Request = (HttpWebRequest)WebRequest.Create(URL);
            Request.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 6.1; Trident/4.0; SLCC2; .NET CLR 2.0.50727; .NET CLR 3.5.30729; .NET CLR 3.0.30729; Media Center PC 6.0; InfoPath.2; OfficeLiveConnector.1.4; OfficeLivePatch.1.3; .NET4.0C; .NET4.0E)";
            Request.ContentType = "application/x-www-form-urlencoded";
            Request.Accept = "*/*";
            Request.KeepAlive = false;
            Request.ReadWriteTimeout = AccessTime;
            Request.Timeout = AccessTime;
            Request.Method = Method;
            Request.Referer = Referer;
            Request.CookieContainer = cook;

            if (Method == "POST")
            {
                StreamWriter stOut = new StreamWriter(Request.GetRequestStream());
                stOut.Write(PostData);
                stOut.Close();
            }

            HttpWebResponse Response = (HttpWebResponse)Request.GetResponse();
            // Closed on every path, so a read timeout or another status does not hold the connection.
            try
            {
                string iStrEncoding = Response.CharacterSet;

                if (Response.StatusCode == HttpStatusCode.OK)
                {
                    StreamReader sr = new StreamReader(Response.GetResponseStream(), Encoding.GetEncoding(iStrEncoding));

                    st = sr.ReadToEnd();
                    sr.Close();
                }
            }
            finally
            {
                Response.Close();
            }
            return st;
        }
    }
}
