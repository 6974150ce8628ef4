/*
 * Declares DepartmentTree as a class with no members, so it holds no data or behaviour of its own.
 */
using System.ComponentModel.DataAnnotations;
using Garratix.BusinessLogic.Profile;
using Garratix.Common.Resource;

using Dapper;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Tours;

namespace Garratix.BusinessLogic.Cmn
{
    public class DepartmentTree
    {
    }
}
