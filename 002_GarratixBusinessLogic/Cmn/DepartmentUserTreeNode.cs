
namespace Garratix.BusinessLogic.Cmn
{
    /// <summary>
    /// The IDs are strings rather than ints, which is what lets a prefix share the value with the
    /// numeric ID.
    /// </summary>
    public class DepartmentUserTreeNode : BaseEntity
    {
        public string EntityID { get; set; }  //ID yek Node Declaratuon mishavad sepas prefix G ya U bara Depeartment ya User ezafeh mishavad
        public string ParentID { get; set; }  //Darje Parent Node         
        public string Text { get; set; }  //Anch dar Tree Namayesh Dade Mishavad
        public string FullText { get; set; }  //Anch dar Tree Namayesh Dade Mishavad  
        public byte? UserTypeID { get; set; }  
    }
}
