/*
 * Product detail row with product ID, name, display name, PFullDate text and AdoptionName_En.
 */
namespace Garratix.BusinessLogic.Darokhanes
{
    public partial class DarokhaneFileProductDetails : BaseEntity
    { 
        public int ProductID { get; set; }

        public string Name { get; set; }

        public string DisplayName { get; set; }
        public string PFullDate { get; set; }

        public string AdoptionName_En { get; set; }

    }
}
