/*
 * Declares the object tree that the getEntity JSON reply is deserialized into, rooted at
 * Response2, whose entityDetail holds entityDetails, the policy record with members, relations,
 * parties and payment cycles nested below it. The types carry data only, and each property name is
 * the JSON key it binds to, so renaming one leaves it unset after deserialization with no error.
 * Classes with no properties accept their JSON objects but keep none of their fields. The reply
 * builder reads the path Response2, entityDetail, entityDetails, policyPaymentCycleDetails,
 * paymentCycle, paymentCycleDetails.
 */
using System.Collections.Generic;

namespace PolicyStatus
{
    /// <summary>
    /// No properties, so each JSON object in a policyPaymentDetail attributes list becomes an empty
    /// instance and its contents are dropped; add properties here to keep them.
    /// </summary>
    public class Attribute
    {
    }

    public class BasicdetailAttribute
    {
    }

    public class Benefit
    {
    }

    public class ChildRow
    {
    }

    public class CollectionDetail
    {
    }

    public class Column
    {
    }

    public class ContactDetail
    {
    }

    public class Document
    {
    }

    public class EntityDetail
    {
        /// <summary>
        /// Stays null when the JSON lacks this key, and the reply builder reads through it
        /// unchecked, so such a reply throws a NullReferenceException.
        /// </summary>
        public EntityDetails entityDetails { get; set; }
    }

    public class EntityDetails
    {
        public object flag { get; set; }
        public string productCode { get; set; }
        public string productName { get; set; }
        public object userCode { get; set; }
        public string policyBranch { get; set; }
        public string policyTermUnit { get; set; }
        public string policyInceptionDate { get; set; }
        public object premiumDepositMode { get; set; }
        /// <summary>
        /// Copied into the reply's Status as it is, null or empty included, unlike the proposal and
        /// policy numbers.
        /// </summary>
        public string policyStatus { get; set; }
        public object policySubStatus { get; set; }
        public object premiumFrequency { get; set; }
        /// <summary>
        /// Copied into the reply only when neither null nor empty; otherwise ProposalNo stays null
        /// in the output, and policyNumber is handled the same way.
        /// </summary>
        public string proposalNumber { get; set; }
        public string policyNumber { get; set; }
        public string policyExpiryDate { get; set; }
        public string policyTerm { get; set; }
        public object baseCurrencyRate { get; set; }
        public object baseCurrency { get; set; }
        public object premiumCurrencyRate { get; set; }
        public object premiumCurrency { get; set; }
        public object entityType { get; set; }
        public object suppressFlag { get; set; }
        public ProposerAddress proposerAddress { get; set; }
        /// <summary>
        /// Only the proposal number, policy number, policy status and the payment cycle details are
        /// read when building the reply; the other members are carried so the whole record can be
        /// deserialized.
        /// </summary>
        public List<BasicdetailAttribute> basicdetailAttribute { get; set; }
        /// <summary>
        /// An untyped list: JSON objects in it arrive as dictionaries rather than a fixed type.
        /// </summary>
        public List<object> paymentInfo { get; set; }
        public List<Relation> relations { get; set; }
        public List<Member> members { get; set; }
        public List<Document> documents { get; set; }
       
        /// <summary>
        /// Entity-level list under the plural key requirements, while Member binds the same
        /// Requirement type under the singular key requirement.
        /// </summary>
        public List< Requirement> requirements { get; set; }


        /// <summary>
        /// Source of the due date: each entry holds payment cycles whose name/value pairs are
        /// searched for "Payment due date". A null here throws when iterated, which fails the
        /// request with a fault.
        /// </summary>
        public List<PolicyPaymentCycleDetail> policyPaymentCycleDetails { get; set; }
        public object notes { get; set; }
        public List<object> endorsementDetails { get; set; }
        public List<CollectionDetail> collectionDetail { get; set; }
        public object roleCode { get; set; }
        public object groupPolicyNumber { get; set; }
        public object categoryNumber { get; set; }
        public object groupPolicyHolderName { get; set; }
        public object groupPolicyholderCode { get; set; }
        public object hrGridType { get; set; }
        public object groupPolicyStartDate { get; set; }
        public object groupPolicyEndDate { get; set; }
        public string strCompany { get; set; }
        public string strCountry { get; set; }
        public string strLOB { get; set; }
        public string strState { get; set; }
        public string strProduct { get; set; }
        public string strProductId { get; set; }
        public string strProductName { get; set; }
        public string strBranchCode { get; set; }
        public object internalRequestRef { get; set; }
        public string issueFlag { get; set; }
        public string registeredPlanName { get; set; }
        public string issueQuoteFlag { get; set; }
        public string issueQuoteConfirmFlag { get; set; }
        public object externalRequestKey { get; set; }

    }


    /// <summary>
    /// One insured member of the policy; premiums, loading, discount and dates arrive as strings
    /// and nothing here parses them.
    /// </summary>
    public class Member
    {
        public object deleteIndicator { get; set; }
        public string inceptionDate { get; set; }
        public string grosspremium { get; set; }
        public string netpremium { get; set; }
        public string loading { get; set; }
        public string discount { get; set; }
        public string expiryDate { get; set; }
        public Party party { get; set; }
        public List<MemberDetail> memberDetails { get; set; }
        public List<Questionnaire> questionnaire { get; set; }
        public object additionalQuestionnaire { get; set; }
        public List<Benefit> benefits { get; set; }

        public List< Requirement> requirement { get; set; }


        public List<object> medicalDetails { get; set; }
        public List<object> medicalDigitization { get; set; }
        public UpsellDetails upsellDetails { get; set; }
        public object upsellPropensityDetails { get; set; }
        /// <summary>
        /// The underscored name matches the JSON key exactly and must stay as it is for the list to
        /// bind.
        /// </summary>
        public List<MemberStatusHistoryDetail> member_status_history_details { get; set; }
    }

    /// <summary>
    /// A free-form name/value pair; nothing here gives meaning to particular names.
    /// </summary>
    public class MemberDetail
    {
        public string name { get; set; }
        public string value { get; set; }
        public object multisetAttribute { get; set; }
    }

    public class MemberStatusHistoryDetail
    {
        public string member_status { get; set; }
        public string member_substatus { get; set; }
        public string effective_date { get; set; }
        public string user { get; set; }
        public string remarks { get; set; }
    }

    /// <summary>
    /// Shared shape for the member's own party and for the party of each relation.
    /// </summary>
    public class Party
    {
        public string indvOrOrg { get; set; }
        public string partyCode { get; set; }
        public string initial { get; set; }
        public string firstName { get; set; }
        public object middleName { get; set; }
        public string lastName { get; set; }
        public object otherName { get; set; }
        public string businessName { get; set; }
        public string dateofBirth { get; set; }
        public object citizenshipId { get; set; }
        public string sex { get; set; }
        public string nationality { get; set; }
        public string occupation { get; set; }
        public object parentPartyCode { get; set; }
        public string effectiveDate { get; set; }
        public object company { get; set; }
        public string fullName { get; set; }
        public string partyStatus { get; set; }
        public List<ContactDetail> contactDetails { get; set; }
        public List<PartyDetail> partyDetails { get; set; }
    }



    public class PartyDetail
    {
        /// <summary>
        /// Attributes has no properties, so only the presence of this object survives
        /// deserialization.
        /// </summary>
        public Attributes attributes { get; set; }
        public object multiSetAttribute { get; set; }
    }

    public class Attributes
    {
    }

    public class PaymentCycle
    {
        public List<PaymentCycleDetail> paymentCycleDetails { get; set; }
    }

    /// <summary>
    /// The reply builder matches name against the exact text "Payment due date", with case and
    /// spacing counted, and takes value as DueDate. With two matches holding A and then B, B is
    /// kept.
    /// </summary>
    public class PaymentCycleDetail
    {
        public string name { get; set; }
        public string value { get; set; }
    }

    /// <summary>
    /// paymentCycle is iterated without a null check, so an entry that lacks it throws while the
    /// reply is built.
    /// </summary>
    public class PolicyPaymentCycleDetail
    {
        public PolicyPaymentDetail policyPaymentDetail { get; set; }
        public List<PaymentCycle> paymentCycle { get; set; }
    }

    public class PolicyPaymentDetail
    {
        public List<Attribute> attributes { get; set; }
    }

    /// <summary>
    /// Recursive: each entry can carry its own premiumDetails, so a nested premium breakdown maps
    /// to a tree as deep as the JSON is.
    /// </summary>
    public class PremiumDetail
    {
        public string name { get; set; }
        public string value { get; set; }
        public List<PremiumDetail> premiumDetails { get; set; }
    }

    public class ProposerAddress
    {
        public List<ContactDetail> contactDetails { get; set; }
    }

    public class Questionnaire
    {
        public string code { get; set; }
        public string name { get; set; }
        public string value { get; set; }
    }

    public class Relation
    {
        public string role { get; set; }
        public Party party { get; set; }
        public List<RelationAttribute> relationAttribute { get; set; }
    }

    public class RelationAttribute
    {
        public string name { get; set; }
        public string value { get; set; }
    }

    /// <summary>
    /// Tabular data as rows of columns, and each row may hold childRows.
    /// </summary>
    public class Requirement
    {
        public List<Row> rows { get; set; }
    }

    public class Requirement2
    {
        public List<Row> rows { get; set; }
    }

    /// <summary>
    /// Deserialized beside entityDetail; the reply builder reads entityDetail without consulting
    /// responseCode.
    /// </summary>
    public class Response
    {
        public string responseCode { get; set; }
        public string responseMessage { get; set; }
        public object messages { get; set; }
    }

    public class Response2
    {
        /// <summary>
        /// Root type given to Deserialize; its two properties match the top-level keys of the
        /// getEntity reply.
        /// </summary>
        public EntityDetail entityDetail { get; set; }
        public Response response { get; set; }
    }

    public class Row
    {
        public List<Column> columns { get; set; }
        public List<ChildRow> childRows { get; set; }
    }
    /// <summary>
    /// Upsell amounts kept as strings, unparsed.
    /// </summary>
    public class UpsellDetails
    {
        public string upsellSumInsured { get; set; }
        public string upsellNetPremium { get; set; }
        public string upsellGrossPremium { get; set; }
    }
}
