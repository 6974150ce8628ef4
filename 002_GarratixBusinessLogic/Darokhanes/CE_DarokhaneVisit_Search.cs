/*
 * A flat row of Darokhane details with no references to other entities: names, grade, action type,
 * address, city, fourteen nullable DOWAP values, FrequencyResult and AddressCount.
 */
namespace Garratix.BusinessLogic.Darokhanes
{
    public class ActionPlanFavoriteDarokhane: BaseEntity
    {

        public int DarokhaneID { get; set; }
        public string Name { get; set; }
        public string Moases { get; set; }
        public string ModireKharid { get; set; }
        public string MasoleFani { get; set; }
        public string MasoleForosh { get; set; }
        public string ActionTypeName { get; set; }
        public string GradeName { get; set; }
        public string DarokhaneDesc { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        /// <summary>
        /// The DOWAP values come in seven numbered groups, each with suffix 1 and 2. All are
        /// nullable, so a missing value stays null rather than 0.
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
        public int? DOWAP71 { get; set; }
        public int? DOWAP72 { get; set; }
        public string FrequencyResult { get; set; }
        /// <summary>
        /// AddressCount is a plain int, so it reads 0 when never set.
        /// </summary>
        public int AddressCount { get; set; }
    }
}
