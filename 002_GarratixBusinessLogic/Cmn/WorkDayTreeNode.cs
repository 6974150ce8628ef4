namespace Garratix.BusinessLogic.Cmn
{
    public class WorkDayTreeNode : BaseEntity
    {
        public byte? EntityID { get; set; }
        public int? ParentID { get; set; }
        public string Text { get; set; }
        public string FullText { get; set; }
    }
}
