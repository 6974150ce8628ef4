namespace Garratix.BusinessLogic.Cmn
{
    /// <summary>
    /// Flat node: the tree is rebuilt by matching each ParentID string to another node's EntityID.
    /// </summary>
    public class AnbarTreeNode
    {
        public string EntityID { get; set; }  //ID yek Node Declaratuon mishavad sepas prefix L ya V ya R ezafeh mishavad
        public string ParentID { get; set; }  //Darje Parent Node         
        public string Text { get; set; }  //Anch dar Tree Namayesh Dade Mishavad
        public string FullText { get; set; }  //Anch dar Tree Namayesh Dade Mishavad
    }
}
