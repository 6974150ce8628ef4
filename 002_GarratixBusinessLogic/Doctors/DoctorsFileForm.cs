/*
 * Flat entity holding a title, a full date as text and an answering code.
 */
using Garratix.BusinessLogic.Cmn;

namespace Garratix.BusinessLogic.Doctors
{
   public class DoctorsFileForm : BaseEntity
    {
        public string Title { get; set; }
        public string PFullDate{ get; set; }
        public string AnsweringCode { get; set; }
    }
}
