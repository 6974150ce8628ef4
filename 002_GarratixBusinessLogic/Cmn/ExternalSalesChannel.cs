/*
 * Configures an external sales channel for a required PakhshID, with CompanyID (a short), BrandID
 * and ProductID that may each stay null. ChannelType_DfnID is a required long backed by the
 * Definition navigation. ChannelInfo is free text, and IsAuto is a bool that defaults to false.
 * Each ID has a matching virtual navigation, and NpExternalSalesChannelSendStatus links to a
 * single status record.
 */
using Garratix.BusinessLogic.Doctors;
using System;

namespace Garratix.BusinessLogic.Cmn
{
    public class ExternalSalesChannel : BaseEntity
    {
        public int ExternalSalesChannelID { get; set; }
        public int PakhshID { get; set; }
        public Nullable<short> CompanyID { get; set; }
        public Nullable<int> BrandID { get; set; }
        public Nullable<int> ProductID { get; set; }
        public long ChannelType_DfnID { get; set; }
        public string ChannelInfo { get; set; }
        public bool IsAuto { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }

        public virtual Definition NpDefinition { get; set; }
        public virtual Pakhsh NpPakhsh { get; set; }
        public virtual Product NpProduct { get; set; }
        public virtual Company NpCompany { get; set; }
        public virtual Brand NpBrand { get; set; }
        public virtual ExternalSalesChannelSendStatus NpExternalSalesChannelSendStatus { get; set; }
    }
}
