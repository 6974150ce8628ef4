/*
 * Stores a pattern string passed to its constructor, and nothing else.
 */
using System.Web;

namespace Garratix.Controllers
{
    internal class RegExp
    {
        private string regex;

        public RegExp(string regex)
        {
            this.regex = regex;
        }
    }
}
