using System;
using System.Configuration;
using System.ServiceModel.Web;

namespace PolicyStatus
{
    public class Program
    {
        /// <summary>
        /// Hosts Service1 at the appSettings ServiceUrl until Enter is pressed.
        /// </summary>
        public static void Main()
        {
            Uri address = new Uri(ConfigurationManager.AppSettings["ServiceUrl"]);
            WebServiceHost host = new WebServiceHost(typeof(Service1), address);
            host.Open();
            Console.WriteLine("PolicyStatus listening at " + address);
            Console.ReadLine();
            host.Close();
        }
    }
}
