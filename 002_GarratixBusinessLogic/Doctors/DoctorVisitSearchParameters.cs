/*
 * Bundles the filters and paging window for a doctor-visit search. Dates arrive as strings, and
 * multi-value filters such as locations, skills, tours, products and hospitals arrive as single
 * strings. Single-choice filters and flags are plain ints and bools, so an unset one reads as 0 or
 * false. startIndex and pageSize choose the page of results.
 */
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Doctors;

namespace Garratix.BusinessLogic.Doctors
{
    public class DoctorVisitSearchParameters 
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
        public bool isElmiVisit { get; set; }
        public bool isPubVisit { get; set; }
        public bool isMoreThanOneVisitInDay { get; set; }
        public string locationIds { get; set; }
        public string skillIds { get; set; }
        public string nemaiandeIds { get; set; }
        public string tourIds { get; set; }
        public string productIds { get; set; }
        public string productGroupIds { get; set; }
        public string pubProductIds { get; set; }
        public string pubProductTypeIds { get; set; }

        /// <summary>
        /// IsMissedCall is an int, not a bool, so it can carry more than two states, unlike
        /// isElmiVisit and isPubVisit above.
        /// </summary>
        public int IsMissedCall { get; set; }
        public int visitActionPlanClockSet { get; set; }

        public int callTypeID { get; set; }
        public int VisitImportanceDfnID { get; set; }

        public string DoubleNemaiandeID { set; get; }
        public string RouteIds { set; get; }
        public string visitDescription { set; get; }
        public string hospitalsIds { set; get; }

        /// <summary>
        /// CityType is the only nullable value-type filter, so it can be left unset instead of
        /// defaulting to 0.
        /// </summary>
        public int? CityType { set; get; }




        public int startIndex { get; set; }
        public int pageSize { get; set; }


    }
}
