/*
 * Detail line of a DarokhaneVisitFrequency rule, tied to it by DarokhaneVisitFrequencyID; GradeID,
 * LocationID and DarokhaneID are each optional, while Frequency is always set.
 */
using System;
namespace Garratix.BusinessLogic.Darokhanes
{
    public partial class DarokhaneVisitFrequencyDetail
    {

        public int DarokhaneVisitFrequencyDetailID { get; set; }
        public int DarokhaneVisitFrequencyID { get; set; }
        public Nullable<int> GradeID { get; set; }
        public Nullable<int> LocationID { get; set; }
        public Nullable<int> DarokhaneID { get; set; }
        public int Frequency { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
    
    }
}
