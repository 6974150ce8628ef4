/*
 * Plain row for one definition entry: DfnID with a nullable ParentDfnID, names, Path, IsActive,
 * and ValNum, ValNum1, ValStr and ValTxt values.
 */
using System;

namespace Garratix.BusinessLogic.Tours
{
    public class GetTourStatusByTourVisitSubTourID
    {
        public string Description { get; set; }
        public Nullable<long> DfnID { get; set; }
        public string EName { get; set; }
        public Nullable<bool> IsActive { get; set; }
        /// <summary>
        /// ParentDfnID is typed decimal, while DfnID is long.
        /// </summary>
        public Nullable<decimal> ParentDfnID { get; set; }
        public string Path { get; set; }
        public string PName { get; set; }
        public Nullable<int> ValNum { get; set; }
        public Nullable<int> ValNum1 { get; set; }
        public string ValStr { get; set; }
        public string ValTxt { get; set; }

    }
}
