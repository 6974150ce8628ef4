/*
 * Holds one static helper that strips characters from a string.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Dapper;
using Garratix.Common.Resource;
using System.Web;
using Garratix.BusinessLogic.Cmn;

namespace Garratix.BusinessLogic.Cmn
{
    public static class BaseStatic
    {
        public static string ReplaceFunction(string STR)
        {
            if (STR != null)
            {
                // Removes every single quote and semicolon, so "a';b" becomes "ab"; a null input
                // returns "" instead of null.
                STR = STR
                .Replace("'", "")
                .Replace(";", "")                  
                ;
                return STR;
            }            
            else return "";
        }
    }
}
