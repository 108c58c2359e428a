// Stand-in for the core policy system: answers its getEntity API on this machine with proposal
// records from a JSON file, so that PolicyStatus can be run and tested without the real system.
// Usage: PolicyCore.exe <address, e.g. http://localhost:8081/> <proposals.json>
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;

namespace PolicyCore
{
    public class Program
    {
        public static void Main(string[] args)
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            // Proposal number to the record's entityDetails.
            Dictionary<string, object> proposals = serializer.Deserialize<Dictionary<string, object>>(File.ReadAllText(args[1]));
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(args[0]);
            listener.Start();
            Console.WriteLine("PolicyCore listening at " + args[0]);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string number = context.Request.QueryString["proposalNumber"];
                Dictionary<string, object> reply = new Dictionary<string, object>();
                if (number != null && proposals.ContainsKey(number))
                {
                    reply["entityDetail"] = new Dictionary<string, object> { { "entityDetails", proposals[number] } };
                    reply["response"] = Response("200", "Success");
                }
                else
                {
                    context.Response.StatusCode = 404;
                    reply["response"] = Response("404", "Proposal " + number + " not found");
                }
                byte[] body = Encoding.UTF8.GetBytes(serializer.Serialize(reply));
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        private static Dictionary<string, object> Response(string code, string message)
        {
            return new Dictionary<string, object> { { "responseCode", code }, { "responseMessage", message }, { "messages", null } };
        }
    }
}
