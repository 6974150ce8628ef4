/*
 * Carries one action type row for search results, with its names, type code, active flag and
 * optional links to base-info and action-type definition IDs.
 */
namespace Garratix.API.DTO.Cmn
{
    public class JsonActionType_Search
    {
        public int ActionTypeID { get; set; }
        public string Name { get; set; }
        public string EnName { get; set; }
        public byte ActionType { get; set; }
        public bool IsActive { get; set; }
        public string BaseInfoType { get; set; }
        public int? BaseInfoTypeDfnID { get; set; }
        public int? ActionTypeDfnID { get; set; }
        public string BaseInfoTypePer { get; set; }


    }
}
