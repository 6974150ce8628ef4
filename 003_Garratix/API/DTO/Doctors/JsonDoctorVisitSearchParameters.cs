/*
 * Filter set for a doctor visit search. Dates are kept as strings, multi-value filters such as
 * locationIds and productIds are single strings, and startIndex and pageSize control paging.
 */
using System.Web;

namespace Garratix.API.DTO.Doctors
{
    public class JsonDoctorVisitSearchParameters
    {
        public string visitDateFrom { get; set; }
        public string visitDateTo { get; set; }

        public string visitInsertDateFrom { get; set; }
        public string visitInsertDateTo { get; set; }
        public string visitAddress { get; set; }
        public int visitInsertUser { get; set; }
        public string doctorNezam { get; set; }
        public string doctorDisplayName { get; set; }
        public int doctorGrade { get; set; }
        public int doctorActionType { get; set; }
        /// <summary>
        /// These bools and the plain int filters cannot be absent. An omitted value reads as false
        /// or 0, which cannot be told apart from one sent explicitly.
        /// </summary>
        public bool isElmiVisit { get; set; }
        public bool isPubVisit { get; set; }
        public bool isMoreThanOneVisitInDay { get; set; }
        public string locationIds { get; set; }
        public string skillIds { get; set; }
        public string nemaiandeIds { get; set; }
        public string tourIds { get; set; }
        public string productIds { get; set; }
        public string pubProductIds { get; set; }
        public int IsMissedCall { get; set; }
        public int visitActionPlanClockSet { get; set; }

        public int callTypeID { get; set; }
        public int VisitImportanceDfnID { get; set; }

        public string DoubleNemaiandeID { get; set; }

        public string RouteIds { get; set; }

        public string visitDescription { get; set; }

        public string hospitalsIds { get; set; }

        /// <summary>
        /// CityType is the only numeric filter declared as int?, so leaving it out gives null
        /// rather than 0.
        /// </summary>
        public int? CityType { get; set; }

        public int startIndex { get; set; }
        public int pageSize { get; set; }


    }
}
