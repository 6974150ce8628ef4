/*
 * Pairs a short DepartmentID with an optional UserID, plus DepUserText and DepName.
 */
namespace Garratix.BusinessLogic.Cmn
{
    public class DepartmentUser
    {
        public short DepartmentID { get; set; }
        public int? UserID { get; set; }
        public string DepUserText { get; set; }
        public string DepName { get; set; }
    }
}
