using Garratix.BusinessLogic.BusinessActions.Darokhanes;
using Garratix.Common;
using Garratix.Common.Configuration;

namespace Garratix.BusinessLogic.Darokhanes
{
    public class DarokhaneFileForm : BaseEntity
    {
        public string Title { get; set; }
        public string PFullDate { get; set; }
        public string AnsweringCode { get; set; }
    }
}
