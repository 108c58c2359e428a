/*
 * Exposes a JSON POST endpoint at /ESB_PolicyStatus that fetches a proposal's policy record and
 * returns the reduced status reply. Service1 builds the getEntity URL from the PolicyCoreUrl app
 * setting, calls it through APIRequest, strips "200_" from the body and hands it to
 * PolicyStatusRes.
 */
using System;
using System.Configuration;
using System.ServiceModel;
using System.Web.Script.Serialization;

namespace PolicyStatus
{
    [ServiceContract]
    public interface IService1
    {

        [OperationContract]
        [System.ServiceModel.Web.WebInvoke(Method = "POST", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json,
      ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json, UriTemplate = "/ESB_PolicyStatus")]

        string PolicyStatusreq(Request request);

    }



    public class Service1 : IService1
    {

        public string PolicyStatusreq(Request request)
        {

            // A null PolicyProposalNo throws here, before any call is made.
            string proposalNo = request.PolicyProposalNo.ToString();

            string returnData = string.Empty;

            string apiResponse = string.Empty;
            // The proposal number is escaped for the query string; a missing PolicyCoreUrl setting
            // concatenates as empty, leaving only the path.
            string url = ConfigurationManager.AppSettings["PolicyCoreUrl"] + "/BaNCSServicesHL/api/UnderwritingServices/HealthMember/13.0/getEntity?proposalNumber=" + Uri.EscapeDataString(proposalNo);
            APIRequest apiRequest = new APIRequest();

            PolicyStatusRes res = new PolicyStatusRes();
            
           
            try
            {

                string JsonItemReq = new JavaScriptSerializer().Serialize(request);
                // apiResponse is passed by ref and read afterwards as the reply body.
                apiRequest.callApi(url, JsonItemReq, ref apiResponse);
                // Removes every "200_" anywhere in the body, not only a leading one, before
                // parsing.
                apiResponse = apiResponse.Replace("200_", "");
                returnData = res.PolicyStatusResponse(apiResponse);



            }
            catch (Exception ex)
            {
                ex.Message.ToString();
                throw;
            }
            return returnData;
        }

    }
}
