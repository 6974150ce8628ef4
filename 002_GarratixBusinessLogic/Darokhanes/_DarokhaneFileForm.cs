/*
 * Holds a title, a PFullDate string and an AnsweringCode, on top of BaseEntity.
 */
using Garratix.Common;

namespace Garratix.BusinessLogic.Darokhanes
{
    public class DarokhaneFileForm : BaseEntity
    {
        public string Title { get; set; }
        public string PFullDate { get; set; }
        public string AnsweringCode { get; set; }
    }
}
