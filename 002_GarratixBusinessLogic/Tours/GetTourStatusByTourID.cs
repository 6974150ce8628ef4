/*
 * Plain row holding one status definition, with DfnID, EName, PName and Path, tied to a
 * TourVisitSubTourID and its SubTourTypeID.
 */
using System;

namespace Garratix.BusinessLogic.Tours
{
    public class GetTourStatusByTourID
    {
        public Nullable<long> DfnID { get; set; }
        public string EName { get; set; }
        public string Path { get; set; }
        public string PName { get; set; }
        public byte SubTourTypeID { get; set; }
        public int TourVisitSubTourID { get; set; }
    }
}
