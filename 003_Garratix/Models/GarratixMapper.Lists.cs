using System.Collections.Generic;
using Garratix.BusinessLogic.ComplexTypes;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Hospitals;

namespace Garratix.Models
{
    /// <summary>
    /// The lists that the search and autocomplete actions map without naming the types: each result type has its DTO.
    /// </summary>
    public static partial class GarratixMapper
    {
        public static API.DTO.Hospitals.JsonHospitalPointsSearch[] Map(IEnumerable<HospitalPointsSearch> src) { return Map<HospitalPointsSearch, API.DTO.Hospitals.JsonHospitalPointsSearch>(src); }
        public static Web.API.DTO.Reports.JsonRptDoctorSearch[] Map(IEnumerable<Rpt_DoctorSearch> src) { return Map<Rpt_DoctorSearch, Web.API.DTO.Reports.JsonRptDoctorSearch>(src); }
        public static Web.API.DTO.Doctors.JsonDoctor[] Map(IEnumerable<SearchDoctorsAutoComplete> src) { return Map<SearchDoctorsAutoComplete, Web.API.DTO.Doctors.JsonDoctor>(src); }
        public static Web.API.DTO.Doctors.JsonDoctor[] Map(IEnumerable<GetDoctorResource> src) { return Map<GetDoctorResource, Web.API.DTO.Doctors.JsonDoctor>(src); }
        public static Web.API.DTO.Darokhanes.JsonDarokhane[] Map(IEnumerable<Darokhane> src) { return Map<Darokhane, Web.API.DTO.Darokhanes.JsonDarokhane>(src); }
        public static Web.API.DTO.Hospitals.JsonHospital[] Map(IEnumerable<Hospital> src) { return Map<Hospital, Web.API.DTO.Hospitals.JsonHospital>(src); }
        public static Web.API.DTO.Doctors.JsonDoctorBuilding[] Map(IEnumerable<DoctorBuilding> src) { return Map<DoctorBuilding, Web.API.DTO.Doctors.JsonDoctorBuilding>(src); }
        public static Web.API.DTO.Reports.JsonRptDarokhaneSearch[] Map(IEnumerable<Rpt_DarokhaneSearch> src) { return Map<Rpt_DarokhaneSearch, Web.API.DTO.Reports.JsonRptDarokhaneSearch>(src); }
        public static API.DTO.Darokhanes.JsonDarokhanePointsSearch[] Map(IEnumerable<DarokhanePointsSearch> src) { return Map<DarokhanePointsSearch, API.DTO.Darokhanes.JsonDarokhanePointsSearch>(src); }
        public static API.DTO.Doctors.JsonAutoComplete[] Map(IEnumerable<AutoComplete> src) { return Map<AutoComplete, API.DTO.Doctors.JsonAutoComplete>(src); }
    }
}
