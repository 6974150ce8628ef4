/*
 * Holds an EntityVisitID with Type and Name strings plus nullable DfnID and EntityVisitProductID;
 * no behavior.
 */
using System;


namespace Garratix.BusinessLogic.Cmn
{
    public class GetLastVisitProductDFN : BaseEntity
    {

        public Nullable<int> EntityVisitProductID { get; set; }
        public int EntityVisitID { get; set; }
        public string Type { get; set; }
        public string Name { get; set; }
        public Nullable<int> DfnID { get; set; }
    }
}
