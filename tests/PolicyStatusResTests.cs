/*
 * Feeds PolicyStatusRes.PolicyStatusResponse hand-built core-system replies and checks the JSON it
 * returns: which numbers and due date it keeps, that empty input still gives six null keys, and
 * that non-JSON input throws.
 */
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using Xunit;

namespace PolicyStatus.Tests
{
    public class PolicyStatusResTests
    {
        private static string Cycle(string name, string value)
        {
            return "{\"paymentCycle\":[{\"paymentCycleDetails\":[{\"name\":\"" + name + "\",\"value\":\"" + value + "\"}]}]}";
        }

        /// <summary>
        /// The field text and cycles are concatenated as is, so cycles must begin with a comma;
        /// values are not escaped.
        /// </summary>
        private static string Record(string numbers, string cycles)
        {
            return "{\"entityDetail\":{\"entityDetails\":{" + numbers + cycles + "}},\"response\":{\"responseCode\":\"200\"}}";
        }

        [Fact]
        public void DueDateIsTheLastPaymentDueDateAcrossCycles()
        {
            // Two cycles are named exactly "Payment due date" and a third differs only in case, so
            // the expected 01/02/2026 means matching is case-sensitive and the later match wins.
            string cycles = ",\"policyPaymentCycleDetails\":[" + Cycle("Payment due date", "01/01/2026") + ","
                + Cycle("Payment due date", "01/02/2026") + "," + Cycle("payment due date", "01/03/2026") + "]";

            string reply = new PolicyStatusRes().PolicyStatusResponse(Record("\"proposalNumber\":\"P1\",\"policyNumber\":\"POL1\"", cycles));

            Response1 res = new JavaScriptSerializer().Deserialize<Response1>(reply);
            Assert.Equal("P1", res.ProposalNo);
            Assert.Equal("POL1", res.PolicyNo);
            Assert.Equal("01/02/2026", res.DueDate);
        }

        [Fact]
        public void EmptyOrMissingNumbersAreNullAndAllSixKeysStay()
        {
            string reply = new PolicyStatusRes().PolicyStatusResponse(Record("\"proposalNumber\":\"\"", ",\"policyPaymentCycleDetails\":[]"));

            Dictionary<string, object> res = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(reply);
            // All six keys must be present, in this order, even when every value is null.
            Assert.Equal(new[] { "ProposalNo", "PolicyNo", "Status", "LastRenewalDate", "DueDate", "Remarks" }, res.Keys);
            Assert.All(res.Values, Assert.Null);
        }

        [Fact]
        public void MalformedJsonThrowsToTheCaller()
        {
            Assert.Throws<ArgumentException>(() => new PolicyStatusRes().PolicyStatusResponse("<html>Service Unavailable</html>"));
        }
    }
}
