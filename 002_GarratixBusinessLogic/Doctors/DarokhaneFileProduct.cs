/*
 * Pairs a ProductID with its Name on top of BaseEntity.
 */
using System.ComponentModel.DataAnnotations;

namespace Garratix.BusinessLogic.Doctors
{
    public partial class DarokhaneFileProduct : BaseEntity
    {
        public int ProductID { get; set; }
        public string Name { get; set; }
    }
}
