/*
 * Carries one parsed order out of ReceiptOrderParserManager: the package that matched, the
 * extracted contact, addresses, cost, call time, payment type and memo, plus an Nid copied from
 * the matching unfiltered-data event.
 */
namespace BelleNor.ShopUserPc.Services.ReceiptOrderParserService.EventArgs
{
    using System;

    public class ReceiptParsedOrderEventArgs : System.EventArgs
    {
        /// <summary>
        /// The manager stops trying further parser packages once this is true. For example, a
        /// result with validation "OK" but an empty phone number is not valid, so the next package
        /// still runs.
        /// </summary>
        public bool IsValid => !String.IsNullOrEmpty(Validation) && !String.IsNullOrEmpty(PhoneNumber);
        public int AppliedPackagedId { get; }
        public long Nid { get; private set; }

        public String Validation { get; }

        public String PhoneNumber { get; }

        public String Address { get; }

        public String RoadAddress { get; }

        public Int32 Cost { get; }

        public DateTime CalledAt { get; }

        public Int32 PaymentType { get; }
        public String Memo { get; }
        public String ExternCode { get; }

        public ReceiptParsedOrderEventArgs(int appliedPackagedId, String validation, String phoneNumber, String address, String roadAddress, Int32 cost, DateTime calledAt, Int32 paymentType, String memo, String externCode)
        {
            AppliedPackagedId = appliedPackagedId;
            Validation = validation;
            PhoneNumber = phoneNumber;
            Address = address;
            RoadAddress = roadAddress;
            Cost = cost;
            CalledAt = calledAt;
            PaymentType = paymentType;
            Memo = memo;
            ExternCode = externCode;
        }

        public void SetNid(long nid)
        {
            Nid = nid;
        }
    }
}
