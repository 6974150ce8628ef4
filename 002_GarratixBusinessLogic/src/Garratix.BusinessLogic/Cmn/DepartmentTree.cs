using System.ComponentModel.DataAnnotations;
using Garratix.Common.Service;
using Garratix.BusinessLogic.Profile;
using Garratix.Common.CustomException;
using Garratix.Common.Infrastructure;
using Garratix.Common.Resource;

using Garratix.Common.Cmn;
using Garratix.Data;
using Garratix.Data.ADO;
using Dapper;
using Garratix.Data.Cmn.SP;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Tours;
using Garratix.Data.Cmn;
using Garratix.Data.Doctors;
using Garratix.Data.Doctors.SP;

namespace Garratix.BusinessLogic.Cmn
{
    public class DepartmentTree
    {
    }
}
