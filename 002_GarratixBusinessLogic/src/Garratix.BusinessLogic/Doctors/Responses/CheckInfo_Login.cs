using TELLEVEL.DataUtility;
using TELLEVEL.DataUtility.Forms;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Cmn.Interface;
using Garratix.BusinessLogic.Data.Drivers;
using Garratix.BusinessLogic.DoctorType;
using Garratix.BusinessLogic.Frequency;
using Garratix.BusinessLogic.Modir;
using Garratix.BusinessLogic.Rs;
using Garratix.BusinessLogic.Services;
using Garratix.BusinessLogic.Supervisor;
using Garratix.BusinessLogic.Caching;
using Garratix.BusinessLogic.Dto;
using Garratix.BusinessLogic.Profile;
using Brivavo.Utility.Extentions;
using Garratix.BusinessLogic.InventoryWork;
using Newtonsoft.Json;

namespace Garratix.BusinessLogic.Doctors
{
    public class CheckInfoLogin
    {
        public string Data { get; set; }
        public bool Success { get; set; }
        public string Message { get; set; }
    }
}
