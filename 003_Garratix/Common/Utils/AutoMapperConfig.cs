/*
 * Builds the AutoMapper configuration that turns business entities into API DTOs, all inside one
 * Mapper.Initialize call. Doctors map to V2 DTOs through explicit member maps, because the
 * entity's navigation collections carry an Np prefix. Doctor and pharmacy weekly plans map to
 * online and offline shapes. The info and action-plan types map to their Json counterparts. The
 * aliases let the V2 doctor DTOs sit beside the other imported Doctors namespaces, and they pin
 * PharmacyWeeklyPlanOffline to the BusinessLogic.Darokhanes type. No Map call can use a type pair
 * that is not registered here.
 */
using AutoMapper;
using Garratix.BusinessLogic.Doctors;
using Garratix.API.DTO.Doctors;
using DoctorDtoV2 = Garratix.Web.API.DTO.V2.Doctors.DoctorDTO;
using DoctorAddressDtoV2 = Garratix.Web.API.DTO.V2.Doctors.DoctorAddressDTO;
using GradeDtoV2 = Garratix.Web.API.DTO.V2.Doctors.GradeDTO;
using DoctorDepartmentGradeDtoV2 = Garratix.Web.API.DTO.V2.Doctors.DoctorDepartmentGradeDTO;
using DoctorVisitFrequencyCalcDtoV2 = Garratix.Web.API.DTO.V2.Doctors.DoctorVisitFrequencyCalcDTO;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.Web.API.DTO.Darokhanes;
using Garratix.Web.API.DTO.Doctors;
using PharmacyWeeklyPlanOffline = Garratix.BusinessLogic.Darokhanes.PharmacyWeeklyPlanOffline;

namespace Garratix.Common.Utils
{
    /// <summary>
    /// A static holder with one entry point and no state, because all configuration lives on
    /// AutoMapper's static Mapper.
    /// </summary>
    public static class AutoMapperConfig
    {
        /// <summary>
        /// Call this at startup, before any static Mapper.Map call. Mapping a type pair with no map
        /// registered here fails when the mapping runs, not when this method runs.
        /// </summary>
        public static void RegisterMappings()
        {
            // All maps go into this one lambda, so nested members can map through maps registered
            // elsewhere in the same block. An example is a collection of DoctorAddress items
            // inside a Doctor.
            Mapper.Initialize(cfg =>
            {
                // Map Doctor entity to DoctorDTO
                cfg.CreateMap<Doctor, DoctorDtoV2>()
                    .ForMember(
                        dest => dest.Addresses,
                        opt => opt.MapFrom(src => src.NpDoctorAddresses)
                    )
                    .ForMember(
                        dest => dest.Grade,
                        opt => opt.MapFrom(src => src.NpGrade)
                    )
                    .ForMember(
                        dest => dest.DepartmentGrades,
                        opt => opt.MapFrom(src => src.NpDoctorDepartmentGrades)
                    )
                    .ForMember(
                        dest => dest.VisitFrequencyCalcs,
                        opt => opt.MapFrom(src => src.NpDoctorVisitFrequencyCalcs)
                    );
                
                // Map DoctorAddress entity to DoctorAddressDTO
                cfg.CreateMap<DoctorAddress, DoctorAddressDtoV2>();
                
                // Map Grade entity to GradeDTO
                cfg.CreateMap<Grade, GradeDtoV2>();
                
                // Map DoctorDepartmentGrade entity to DoctorDepartmentGradeDTO
                cfg.CreateMap<DoctorDepartmentGrade, DoctorDepartmentGradeDtoV2>();
                
                // Map DoctorVisitFrequencyCalc entity to DoctorVisitFrequencyCalcDTO
                cfg.CreateMap<DoctorVisitFrequencyCalc, DoctorVisitFrequencyCalcDtoV2>();

                // Map Location entity to JsonLocation
                cfg.CreateMap<Location, JsonLocation>();
                
                // Map DoctorHospital entity to JsonDoctorHospital
                cfg.CreateMap<DoctorHospital, JsonDoctorHospital>();

                // Map DoctorWeeklyPlan entity to JsonDoctorWeeklyPlan
                cfg.CreateMap<DoctorWeeklyPlan, JsonDoctorWeeklyPlan>()
                    .ForMember(dest => dest.ActionPlans,
                        opt => opt.MapFrom(src => src.ActionPlans));
                
                // Map DoctorWeeklyPlan entity to JsonDoctorWeeklyPlanOffline
                cfg.CreateMap<DoctorWeeklyPlan, JsonDoctorWeeklyPlanOffline>()
                    .ForMember(dest => dest.Hospitals,
                        opt => opt.MapFrom(src => src.Hospitals))
                    .ForMember(dest => dest.Addresses,
                        opt => opt.MapFrom(src => src.Addresses))
                    .ForMember(dest => dest.Location,
                        opt => opt.MapFrom(src => src.Location))
                    .ForMember(dest => dest.FrequencyCalcs,
                        opt => opt.MapFrom(src => src.FrequencyCalcs))
                    .ForMember(dest => dest.ActionPlans,
                        opt => opt.MapFrom(src => src.ActionPlans));

                // Map PharmacyWeeklyPlan entity to JsonPharmacyWeeklyPlan
                cfg.CreateMap<PharmacyWeeklyPlan, JsonPharmacyWeeklyPlan>()
                    .ForMember(dest => dest.ActionPlans,
                        opt => opt.MapFrom(src => src.ActionPlans));
                
                // Map PharmacyWeeklyPlanOffline entity to JsonPharmacyWeeklyPlanOffline
                cfg.CreateMap<PharmacyWeeklyPlanOffline, JsonPharmacyWeeklyPlanOffline>()
                    .ForMember(dest => dest.Hospitals,
                        opt => opt.MapFrom(src => src.Hospitals))
                    .ForMember(dest => dest.Addresses,
                        opt => opt.MapFrom(src => src.Addresses))
                    .ForMember(dest => dest.Location,
                        opt => opt.MapFrom(src => src.Location))
                    .ForMember(dest => dest.FrequencyCalcs,
                        opt => opt.MapFrom(src => src.FrequencyCalcs))
                    .ForMember(dest => dest.ActionPlans,
                        opt => opt.MapFrom(src => src.ActionPlans));

                // Map HospitalInfo entity to JsonHospitalInfo
                cfg.CreateMap<HospitalInfo, JsonHospitalInfo>();

                // Map AddressInfo entity to JsonAddressInfo
                cfg.CreateMap<AddressInfo, JsonAddressInfo>();

                // Map LocationInfo entity to JsonLocationInfo
                cfg.CreateMap<LocationInfo, JsonLocationInfo>();

                // Map FrequencyCalcInfo entity to JsonFrequencyCalcInfo
                cfg.CreateMap<FrequencyCalcInfo, JsonFrequencyCalcInfo>();

                // Unlike the neighbouring maps, this pharmacy frequency map has no comment of its
                // own. It pairs the pharmacy-specific frequency type with its Json counterpart by
                // matching member names.
                cfg.CreateMap<PharmacyFrequencyCalcInfo, JsonPharmacyFrequencyCalcInfo>();
                
                // Map ActionPlanInfo entity to JsonActionPlanInfo
                cfg.CreateMap<ActionPlanInfo, JsonActionPlanInfo>();
                // ActionPlanInfo, ActionPlan and TempActionPlan all map to JsonActionPlanInfo. A
                // source of any of those three types can therefore produce that DTO.
                cfg.CreateMap<ActionPlan, JsonActionPlanInfo>();

                // TempActionPlan also has a second target below, so the caller chooses the output
                // shape through the destination type argument of Map.
                cfg.CreateMap<TempActionPlan, JsonActionPlanInfo>();
                // Written with the full namespace instead of relying on the using directives.
                cfg.CreateMap<TempActionPlan, Garratix.Web.API.DTO.Doctors.JsonTempActionPlan>();
                // This and the other unconfigured maps rely on AutoMapper's by-name matching only,
                // so renaming a property on either side silently drops that value.
                cfg.CreateMap<TempActionPlanWithEntityName, Garratix.Web.API.DTO.Doctors.JsonTempActionPlanWithEntityName>();
            });
        }
    }
}
