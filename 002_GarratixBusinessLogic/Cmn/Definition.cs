/*
 * Holds one definition record: an identifier, an optional parent identifier, two name texts,
 * numeric and text values, an active flag and a path, plus navigation properties to many other
 * entities. Each text field keeps its raw value in an underscore-prefixed public property, and its
 * public counterpart reads that value back through BaseStatic.ReplaceFunction.
 */
using System;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Notifs;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.Reports;

namespace Garratix.BusinessLogic.Cmn
{
    public class Definition : BaseEntity
    {
        public Int64 DfnID { get; set; }
        /// <summary>
        /// The parent identifier is nullable, so a record can have no parent reference. Its type is
        /// decimal while DfnID is Int64, so comparing the two needs a conversion.
        /// </summary>
        public decimal? ParentDfnID { get; set; }
        public String _EName { get; set; }
        /// <summary>
        /// The setter stores the value unchanged in _EName, but the getter returns the result of
        /// ReplaceFunction, so a value read back may differ from the one assigned. Code that needs
        /// the stored form must read _EName. The other paired text properties below follow the same
        /// pattern.
        /// </summary>
        public String EName { get { return BaseStatic.ReplaceFunction(_EName); } set { _EName = value; } }
        public String _PName { get; set; }
        public String PName { get { return BaseStatic.ReplaceFunction(_PName); } set { _PName = value; } }
        public Int32? ValNum { get; set; }
        public Int32? ValNum1 { get; set; }

        public String _ValTxt { get; set; }
        public String ValTxt { get { return BaseStatic.ReplaceFunction(_ValTxt); } set { _ValTxt = value; } }

        public String _ValStr { get; set; }
        public String ValStr { get { return BaseStatic.ReplaceFunction(_ValStr); } set { _ValStr = value; } }
        public Boolean IsActive { get; set; }
        public String Path { get; set; }
        public String _Description { get; set; }
        public String Description { get { return BaseStatic.ReplaceFunction(_Description); } set { _Description = value; } }

        /// <summary>
        /// These navigation properties are virtual, so a derived type can override them.
        /// NpDarokhaneVisitInvoice, NpDarokhaneVisitInvoice1 and NpDarokhaneVisitInvoice2 are three
        /// separate references of the same type.
        /// </summary>
        public virtual Darokhanes.Darokhane NpDarokhane { get; set; }
        public virtual TourSegmentation NpTourSegmentation { get; set; }
        public virtual DarokhaneVisitInvoice NpDarokhaneVisitInvoice { get; set; }
        public virtual DarokhaneVisitInvoice NpDarokhaneVisitInvoice1 { get; set; }
        public virtual DarokhaneVisitInvoice NpDarokhaneVisitInvoice2 { get; set; }
        public virtual DarokhaneVisitInvoiceDetail NpDarokhaneVisitInvoiceDetails { get; set; }
        public virtual UserRoute NpUserRoute { get; set; }
        public virtual Report NpReport { get; set; }
        public virtual UserRouteDetail NpUserRouteDetail { get; set; }
        public virtual UserRouteDetail NpUserRouteDetail1 { get; set; }
        public virtual ExternalSalesChannel NpExternalSalesChannel { get; set; }
        public virtual ExternalSalesChannelSendStatus NpExternalSalesChannelSendStatus { get; set; }
        public virtual ACLObject NpObject { get; set; }
        public virtual GpsData NpGpsData { get; set; }
        public virtual NotificationSchedule NpNotificationSchedules { get; set; }
    }
}
