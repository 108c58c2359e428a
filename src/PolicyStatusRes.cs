/*
 * Reduces the getEntity JSON reply to a short policy status reply. PolicyStatusRes deserializes
 * the text into the Response2 tree, copies the proposal number, policy number and status, scans
 * the payment cycles for the due date and serializes a Response1. Request is the inbound body that
 * the service binds.
 */
using System;

using System.Web.Script.Serialization;

namespace PolicyStatus
{
   public class PolicyStatusRes
    {
        /// <summary>
        /// Turns the raw getEntity JSON into the reduced reply. Anything that throws goes to the
        /// caller; LastRenewalDate and Remarks are never set and serialize as null.
        /// </summary>
        public string PolicyStatusResponse(string apiResponse)
        {
            Response1 res = new Response1();
            // Runs outside the try; malformed JSON throws to the caller.
            Response2 entityResponse = new JavaScriptSerializer().Deserialize<Response2>(apiResponse);
            string returnData = string.Empty;
            try
            {
                // Empty text is treated like null, so the output shows null rather than an empty
                // string.
                if (entityResponse.entityDetail.entityDetails.proposalNumber != null && entityResponse.entityDetail.entityDetails.proposalNumber != "")
                {
                    res.ProposalNo = entityResponse.entityDetail.entityDetails.proposalNumber;
                }

                if (entityResponse.entityDetail.entityDetails.policyNumber !=null && entityResponse.entityDetail.entityDetails.policyNumber != "")
                {
                    res.PolicyNo = entityResponse.entityDetail.entityDetails.policyNumber;
                }
                res.Status = entityResponse.entityDetail.entityDetails.policyStatus;
                // Walks every cycle detail of every cycle with no early exit, so the last "Payment
                // due date" match wins.
                foreach (var policyPaymentCycleDetail in entityResponse.entityDetail.entityDetails.policyPaymentCycleDetails)
                {
                    foreach (var paymentCycle in policyPaymentCycleDetail.paymentCycle)
                    {
                        foreach (var paymentCycleDetail in paymentCycle.paymentCycleDetails)
                        {
                            if (paymentCycleDetail.name == "Payment due date")
                            {
                                // Throws if a matching entry has a null value.
                                res.DueDate = paymentCycleDetail.value.ToString();
                            }
                        }

                    }
                }


                returnData = new JavaScriptSerializer().Serialize(res);

            }
            catch (Exception ex)
            {
                ex.Message.ToString();
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
            return returnData;
        }


    }
    /// <summary>
    /// Service1 puts PolicyProposalNo into the lookup URL and sends the whole object, PremiumType
    /// included, as the call body.
    /// </summary>
    public class Request
    {
        public string PremiumType { get; set; }
        public string PolicyProposalNo { get; set; }
    }

    /// <summary>
    /// All six properties are serialized, and unset ones appear as null.
    /// </summary>
    public class Response1
    {
        public string ProposalNo { get; set; }
        public string PolicyNo { get; set; }
        public string Status { get; set; }
        public string LastRenewalDate { get; set; }
        public string DueDate { get; set; }
        public string Remarks { get; set; }
    }
}
