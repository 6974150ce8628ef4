

/*
 * Holds an ErrorMessage string and an int ID, nothing else.
 */
namespace Garratix.BusinessLogic.Cmn
{
    public class ImportHamkaran_Errors
    {

        public string ErrorMessage { get; set; }
        public int ID { get; set; }
    }
}
