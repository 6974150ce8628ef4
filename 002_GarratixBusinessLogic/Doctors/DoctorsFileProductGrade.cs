/*
 * Pairs a required ProductID with its Name on top of BaseEntity.
 */
namespace Garratix.BusinessLogic.Doctors
{
    public partial class DoctorsFileProductGrade : BaseEntity
    {
        public int ProductID { get; set; }
        public string Name { get; set; }
    }
}
