namespace Garratix.BusinessLogic.Cmn
{
    public class CompanyBrandTreeNode
    {
        public string EntityID { get; set; }  //ID yek Node Declaratuon mishavad sepas prefix C ya B bara Company ya Brand ezafeh mishavad
        public string ParentID { get; set; }  //Darje Parent Node         
        public string Text { get; set; }  //Anch dar Tree Namayesh Dade Mishavad
        public string FullText { get; set; }  //Anch dar Tree Namayesh Dade Mishavad
        /// <summary>
        /// Plain bool, so an unset value reads as false rather than unknown.
        /// </summary>
        public bool IsActive { get; set; }  
    }
}
