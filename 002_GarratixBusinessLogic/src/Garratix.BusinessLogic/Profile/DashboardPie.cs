using System;
using Garratix.BusinessLogic.Base;
using Garratix.BusinessLogic.Data;
using Dapper;
using Garratix.Common;
using Garratix.BusinessLogic.ViewModel;
using Garratix.BusinessLogic.Data.Doctors;
using Garratix.BusinessLogic.Helper;
using Garratix.BusinessLogic.Data.Input;
using Garratix.BusinessLogic.Data.Tours;
using Garratix.BusinessLogic.Data.Cmn;

namespace Garratix.BusinessLogic.Profile;

public class DashboardPie : BaseEntity
{
    public string Entity { get; set; }
    public string Type { get; set; }
    public string RootTypeName { get; set; }
    public int? RootTypeCount { get; set; }
    public decimal? RootTypeRate { get; set; }
    public string TypeName { get; set; }
    public int TypeCount { get; set; }
    public decimal TypeRate { get; set; }
    public int EntityCount { get; set; }
    public string Color { get; set; }
}
