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
        public string PolicyStatusResponse(string res2)
        {
            Response1 res = new Response1();
            // Runs outside the try; malformed JSON throws to the caller.
            Response2 rpt3 = new JavaScriptSerializer().Deserialize<Response2>(res2);
            string returnData = string.Empty;
            try
            {
                // Empty or missing numbers leave the field null in the output rather than "".
                if (rpt3.entityDetail.entityDetails.proposalNumber != null && rpt3.entityDetail.entityDetails.proposalNumber != "")
                {
                    res.ProposalNo = rpt3.entityDetail.entityDetails.proposalNumber;
                }

                if (rpt3.entityDetail.entityDetails.policyNumber !=null && rpt3.entityDetail.entityDetails.policyNumber != "")
                {
                    res.PolicyNo = rpt3.entityDetail.entityDetails.policyNumber;
                }
                res.Status = rpt3.entityDetail.entityDetails.policyStatus;
                // No break on a match: if several cycles carry "Payment due date", the last one in
                // document order wins.
                foreach (var item in rpt3.entityDetail.entityDetails.policyPaymentCycleDetails)
                {
                    foreach (var item1 in item.paymentCycle)
                    {
                        foreach (var item2 in item1.paymentCycleDetails)
                        {
                            if (item2.name == "Payment due date")
                            {
                                res.DueDate = item2.value.ToString();
                            }
                        }

                    }
                }


                // JavaScriptSerializer emits null for unset properties, so the reply always has
                // all six keys.
                returnData = new JavaScriptSerializer().Serialize(res);

            }
            catch (Exception ex)
            {
                ex.Message.ToString();
                throw;
            }
            return returnData;
        }


    }
    public class Request
    {
        public string PremiumType { get; set; }
        public string PolicyProposalNo { get; set; }
    }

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
