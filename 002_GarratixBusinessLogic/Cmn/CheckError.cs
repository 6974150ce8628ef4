/*
 * Carries success and failure message text with their counts, as four independent properties that
 * nothing keeps in step.
 */
using Garratix.BusinessLogic.Doctors;

namespace Garratix.BusinessLogic.Cmn
{
    public class CheckError
    {
        //نمایش خطاها
        public string successMessage { get; set; }
        public string unSuccessMessage { get; set; }
        public int numSuccessMessage { get; set; }
        public int numUnSuccessMessage { get; set; }
    }
}
