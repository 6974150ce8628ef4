/*
 * Plain row recording one change: the TableName and Operation, the tour, sub-tour, pack and
 * PubProduct involved, and the ChangedField with its PreviousValue and NewValue as strings. It
 * also holds TourVersionId and the EditInsert user and date IDs.
 */
using System;

namespace Garratix.BusinessLogic.Tours
{
    public class TourConfig
    {
        public int ConfigId { get; set; }
        public string TableName { get; set; }
        public string Operation { get; set; }
        public Nullable<int> TourID { get; set; }
        public Nullable<int> TourVisitSubTourID { get; set; }
        public Nullable<int> TourVisitPackNum { get; set; }
        public Nullable<int> PubProductID { get; set; }
        public string ChangedField { get; set; }
        public string PreviousValue { get; set; }
        public string NewValue { get; set; }
        public Nullable<int> TourVersionId { get; set; }
        public Nullable<int> EditInsertUserId { get; set; }
        public Nullable<int> EditInsertDateId { get; set; }
    }
}
