/*
 * Holds an int Id with a string Title and Comment, with no checks; unset strings stay null.
 */
namespace Garratix.API.DTO.Cmn
{
    public class JsonCaptcha
    {
        public int Id
        {
            get;
            set;
        }
        public string Title
        {
            get;
            set;
        }
        public string Comment
        {
            get;
            set;
        }
    }
}
