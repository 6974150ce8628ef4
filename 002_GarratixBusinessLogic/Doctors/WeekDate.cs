/*
 * One object carries seven day slots, from Shanbe to Jome, each an int ID with its string form.
 */
namespace Garratix.BusinessLogic.Doctors
{
    public class WeekDate
    {
        /// <summary>
        /// Nothing checks that the seven IDs are consecutive or in order.
        /// </summary>
        public int ShanbeID { get; set; }
        public string ShanbeStr { get; set; }
        public int YekShanbeID { get; set; }
        public string YekShanbeStr { get; set; }
        public int DoShanbeID { get; set; }
        public string DoShanbeStr { get; set; }
        public int SeShanbeID { get; set; }
        public string SeShanbeStr { get; set; }
        public int ChaharShanbeID { get; set; }
        public string ChaharShanbeStr { get; set; }
        public int PanjShanbeID { get; set; }
        public string PanjShanbeStr { get; set; }
        public int JomeID { get; set; }
        public string JomeStr { get; set; }
    }
}
