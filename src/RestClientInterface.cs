using System.IO;
using System.Net;
using System.Text;

namespace ZalleVio
{
    /// <summary>
    /// One JSON request to the cloud console. A status that is not a success throws a WebException.
    /// </summary>
    public class RestClientInterface
    {
        private readonly string url;
        private readonly HttpVerb method;
        private readonly string body;

        public RestClientInterface(string url, HttpVerb method, string body = "")
        {
            this.url = url;
            this.method = method;
            this.body = body;
        }

        /// <summary>
        /// Sends the request, with the token as bearer authorization when one is given, and
        /// returns the response body.
        /// </summary>
        public string MakeRequest(string token = "")
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method.ToString();
            request.ContentType = "application/json";
            if (!string.IsNullOrEmpty(token))
            {
                request.Headers.Add(HttpRequestHeader.Authorization, "Bearer " + token);
            }
            if (method == HttpVerb.POST || method == HttpVerb.PUT)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(body ?? "");
                request.ContentLength = bytes.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
            }
            using (var response = (HttpWebResponse)request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
