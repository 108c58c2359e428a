using System.IO;
using System.Net;
using System.Text;

namespace PolicyStatus
{
    public class APIRequest
    {
        /// <summary>
        /// POSTs the JSON to the core policy system and sets response to the HTTP status code, an
        /// underscore and the body, as in "200_{...}". A failed call throws to the caller.
        /// </summary>
        public void callApi(string url, string json, ref string response)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/json";
            byte[] body = Encoding.UTF8.GetBytes(json);
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }
            using (HttpWebResponse reply = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(reply.GetResponseStream()))
            {
                response = (int)reply.StatusCode + "_" + reader.ReadToEnd();
            }
        }
    }
}
