using System.Collections.Generic;
using System.Xml.Serialization;
using Garratix.API.DTO.Tablet.DarokhaneVisit;
using Garratix.BusinessLogic.Cmn;
using Garratix.Web.API.DTO.Tablet.DoctorVisit;

namespace Garratix.Web.API.DTO.Tablet.DarokhaneVisit
{
    /// <summary>
    /// Visit payload keyed by DarokhaneID. Non-nullable fields such as NemaiandeID,
    /// TourVisitPackNum, VisitFromActionPlanID and IsOutOfTourPubProduct read 0 when the payload
    /// omits them. LAT and LANG are float: between 32 and 64 degrees one float step is 2^-18, about
    /// 3.8e-6 degrees.
    /// </summary>
    public class TabletDarokhaneVisit : BaseJsonObject
    {

        /// <summary>
        ///داروخانه
        /// </summary>
        public int DarokhaneID { set; get; }


        /// <summary>
        ///آدرس ويزيت
        /// </summary>
        private string _VisitAddress { set; get; }
        /// <summary>
        /// The backing property is private, so serializers see only this getter. They get whatever
        /// BaseStatic.ReplaceFunction returns for the stored value, not the value as it was set.
        /// </summary>
        public string VisitAddress { set { this._VisitAddress = value; } get { return Garratix.BusinessLogic.Cmn.BaseStatic.ReplaceFunction(_VisitAddress); } }


        /// <summary>
        ///صفت کالمیس شده‌ بودن ويزيت
        /// </summary>
        public bool? IsMissedCall { set; get; }

        /// <summary>
        ///نوع ويزيت
        /// </summary>
        public int? CallTypeID { set; get; }

        /// <summary>
        ///بخش زماني که ويزيت در آن رخ می‌دهد
        /// </summary>
        public byte? ClockSetID { set; get; }


        /// <summary>
        ///جغرافيائي(منطقه، شهر، ناحيه)محل ويزيت
        /// </summary>
        public int? LocationID { set; get; }

        /// <summary>
        ///نماينده‌اي که ويزيت را انجام مي‌دهد
        /// </summary>
        public int NemaiandeID { set; get; }


        /// <summary>
        ///تاريخ ويزيت
        /// </summary>
        public int? VisitDateID { get; set; }

        /// <summary>
        ///زمان ویزیت
        /// </summary>
        private string _VisitTime { set; get; }
        /// <summary>
        /// Here VisitTime also goes through ReplaceFunction, unlike in TabletDoctorVisit, where it
        /// is a plain auto-property.
        /// </summary>
        public string VisitTime { set { this._VisitTime = value; } get { return Garratix.BusinessLogic.Cmn.BaseStatic.ReplaceFunction(_VisitTime); } }



        /// <summary>
        ///تور پخش
        ///باید برای ساخت تور پخش از آن استفاده شود
        /// </summary>
        public int? TourID { set; get; }

        /// <summary>
        ///زيرتورپخش
        /// </summary>
        public int? TourVisitSubTourID { set; get; }

        /// <summary>
        ///پزشک يا مساعد؟
        /// </summary>
        public bool IsPubVisit { set; get; }


        /// <summary>
        ///توضيحات ويزيت
        /// </summary>
        private string _VisitDesc { set; get; }
        public string VisitDesc { set { this._VisitDesc = value; } get { return Garratix.BusinessLogic.Cmn.BaseStatic.ReplaceFunction(_VisitDesc); } }



        /// <summary>
        ///مختصات عرض جغرافیاﻳي  بانک مختصات
        /// </summary>
        public float? LAT { set; get; }

        /// <summary>
        ///مختصات طول جغرافیاﻳي بانک مختصات
        /// </summary>
        public float? LANG { set; get; }

        /// <summary>
        ///تاریخی که کاربر موبایل ویزیت را انجام داده است
        /// </summary>
        public int? ClientDateID { set; get; }

        /// <summary>
        ///زمانی که کاربر موبایل ویزیت را شروع کرده است
        /// </summary>
        private string _ClientStartTime { set; get; }
        /// <summary>
        /// ClientStartTime and ClientEndTime are stored as raw strings. Nothing here checks their
        /// format or that the start comes before the end.
        /// </summary>
        public string ClientStartTime { set { this._ClientStartTime = value; } get { return Garratix.BusinessLogic.Cmn.BaseStatic.ReplaceFunction(_ClientStartTime); } }


        /// <summary>
        ///زمانی که کاربر موبایل ویزیت را پایان داده است
        /// </summary>
        private string _ClientEndTime { set; get; }
        public string ClientEndTime { set { this._ClientEndTime = value; } get { return Garratix.BusinessLogic.Cmn.BaseStatic.ReplaceFunction(_ClientEndTime); } }

      


        /// <summary>
        ///نماینده ای که در حال دویل است
        /// </summary>
        public int? DoubleNemaiandeID { set; get; }

        /// <summary>
        ///میزان اولویت ویزیت که در ارز و یا نداشتن ارز انتخاب می‌شود
        /// </summary>
        public int? VisitImportanceDfnID { set; get; }

        /// <summary>
        ///دفترخودکار مسیر ویزیت
        /// </summary>
        public int? RouteID { get; set; }

        /// <summary>
        ///شماره بسته ای که ویزیت بوده است
        /// </summary>
        public int TourVisitPackNum { get; set; }


        /// <summary>
        ///شناسه فعالیت برنامه ریزی فردی
        /// </summary>
        public int VisitFromActionPlanID { get; set; }

        /// <summary>
        ///به این معنی که منسونخ شود
        /// </summary>
        public int IsOutOfTourPubProduct { set; get; }

        /// <summary>
        ///محصولات درتور پخش
        /// </summary>
        public List<TourVisitProduct> TourVisitProductIDs { get; set; }

        /// <summary>
        ///محصولات پخشی درتور پخش
        /// </summary>
        public List<TourVisitPubProduct> TourVisitPubProductIDs { get; set; }    
        

        /// <summary>
        ///محصولات درتور پخش
        /// </summary>
        public List<TourVisitProductStr> TourVisitProductsStr { get; set; }

        /// <summary>
        ///محصولات پخشی درتور پخش
        /// </summary>
        public List<TourVisitPubProductStr> TourVisitPubProductsStr { get; set; }


        /// <summary>
        /// These lists stay null unless the payload carries them, because nothing here creates
        /// them. FormAnswers names FormAnswerStr with its full namespace because
        /// Garratix.API.DTO.Tablet.DoctorVisit is not imported in this file.
        /// </summary>
        public List<DarokhaneProductAdoptionStr> DarokhaneProductAdoptionStr { set; get; }

        /// <summary>
        ///فرم نتایج مطالعه
        /// </summary>

        public List<Garratix.API.DTO.Tablet.DoctorVisit.FormAnswerStr> FormAnswers { set; get; }

        /// <summary>
        /// پاسخهای پرسش نامه چک اب د داروخانه
        /// </summary>
        public List<DarokhaneDepartmentGradeStr> DarokhaneDepartmentGradeStr { set; get; }
    }
}
