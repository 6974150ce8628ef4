using System.Collections.Generic;
using System.Xml.Serialization;
using Garratix.API.DTO.Tablet.DoctorVisit;
using Garratix.BusinessLogic.Cmn;

namespace Garratix.Web.API.DTO.Tablet.DoctorVisit
{
    /// <summary>
    /// Visit payload keyed by DoctorID. Non-nullable fields such as NemaiandeID, TourVisitPackNum
    /// and VisitFromActionPlanID read 0 when omitted, and the lists stay null unless sent.
    /// VisitTime here is a plain auto-property and is not passed through ReplaceFunction.
    /// </summary>
    public class TabletDoctorVisit:BaseJsonObject
    {

        /// <summary>
        ///پزشک
        /// </summary>
        public int DoctorID { set; get; }


        /// <summary>
        ///آدرس ويزيت
        /// </summary>
        public string _VisitAddress { set; get; }
        /// <summary>
        /// The backing _VisitAddress is public, so a serializer that takes public properties writes
        /// both the raw _VisitAddress and VisitAddress as returned by ReplaceFunction. On read,
        /// both names set the same storage, so whichever is applied last wins.
        /// </summary>
        public string VisitAddress { set {this._VisitAddress = value;} get { return Garratix.BusinessLogic.Cmn.BaseStatic.ReplaceFunction(_VisitAddress); } }



        /// <summary>
        ///بيمارستاني که ويزيت در آن صورت مي‌گيرد
        /// </summary>
        public int? HospitalID { set; get; }

        /// <summary>
        ///بيماستاني که بخشي از کلينيک در آن واقع است
        /// </summary>
        public int? DoctorBuildingID { set; get; }



        /// <summary>
        ///تخصص پزشک در زمان ويزيت
        /// </summary>
        public int? SkillID { set; get; }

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
        public string VisitTime { get; set; }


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
        public string _VisitDesc { set; get; }
        /// <summary>
        /// _VisitDesc is public in the same way, so the raw value and the ReplaceFunction result
        /// are both exposed.
        /// </summary>
        public string VisitDesc { set {this._VisitDesc = value;} get { return Garratix.BusinessLogic.Cmn.BaseStatic.ReplaceFunction(_VisitDesc); } }



        /// <summary>
        ///مختصات عرض جغرافیاﻳي بانک مختصات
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
        public string _ClientStartTime { set; get; }
        /// <summary>
        /// _ClientStartTime and _ClientEndTime are also public, so each time is serialized twice:
        /// once raw and once through ReplaceFunction.
        /// </summary>
        public string ClientStartTime { set {this._ClientStartTime = value;} get { return Garratix.BusinessLogic.Cmn.BaseStatic.ReplaceFunction(_ClientStartTime); } }


        /// <summary>
        ///زمانی که کاربر موبایل ویزیت را پایان داده است
        /// </summary>
        public string _ClientEndTime { set; get; }
        public string ClientEndTime { set {this._ClientEndTime = value;} get { return Garratix.BusinessLogic.Cmn.BaseStatic.ReplaceFunction(_ClientEndTime); } }

       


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
        ///دردارویی وضعیت پذیرش محصول
        /// </summary>
        public List<DoctorProductAdoptionStr> DoctorProductAdoptionStr { set; get; }


        /// <summary>
        ///نظرات و امتیازدهی نسبت به دارویی پزشک
        /// </summary>
        public List<DoctorProductGradesStr> DoctorProductGradeStr { set; get; }


        /// <summary>
        ///پرسشنامه‌ها
        /// </summary>
        public List<FormAnswerStr> FormAnswers { set; get; }





        /// <summary>
        /// قسمت الزامات دارودرمانی پژشک
        /// </summary>
        public List<DoctorDepartmentGradeStr> DoctorDepartmentGradeStr { set; get; }
    }
}
