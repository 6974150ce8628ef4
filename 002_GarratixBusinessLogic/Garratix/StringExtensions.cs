using Garratix.BusinessLogic.Cmn;

namespace Garratix
{
    public static class StringExtensions
    {
        /// <summary>
        /// The extension form of BaseStatic.ReplaceFunction: removes the quote and semicolon characters (null gives "").
        /// </summary>
        public static string ReplaceFunction(this string str)
        {
            // Works on a null string too, since an extension call does not dereference it.
            return BaseStatic.ReplaceFunction(str);
        }
    }
}
