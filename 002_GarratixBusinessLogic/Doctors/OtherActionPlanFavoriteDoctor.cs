/*
 * Flat row keyed by ActionPlanTypeID and PName, with twelve nullable int columns named DOWAP plus
 * two digits, the first running from 1 to 6 and the second from 1 to 2.
 */
namespace Garratix.BusinessLogic.Doctors
{
    public class OtherActionPlanFavoriteDoctor
    {
        public int ActionPlanTypeID { get; set; }
        public string PName { get; set; }
        /// <summary>
        /// Each column is a nullable int, so an absent value stays null rather than zero.
        /// </summary>
        public int? DOWAP11 { get; set; }
        public int? DOWAP12 { get; set; }
        public int? DOWAP21 { get; set; }
        public int? DOWAP22 { get; set; }
        public int? DOWAP31 { get; set; }
        public int? DOWAP32 { get; set; }
        public int? DOWAP41 { get; set; }
        public int? DOWAP42 { get; set; }
        public int? DOWAP51 { get; set; }
        public int? DOWAP52 { get; set; }
        public int? DOWAP61 { get; set; }
        public int? DOWAP62 { get; set; }
    }
}
