/*
 * Returns the doctors that the doctor service links to the signed-in user, mapped to DoctorDTO by
 * AutoMapper. The class-level JWTAuthentication attribute covers every action, and the services
 * are resolved from the IoC container when the controller is built.
 */
namespace Garratix.Controllers.V2
{
    using AutoMapper;
    using BusinessLogic.App;
    using BusinessLogic.Doctors;
    using BusinessLogic.Infrastructure;
    using BusinessLogic.Profile;
    using Common.Utils;
    using System.Web.Http;
    using System.Web.Http.Results;
    using API.DTO;
    using API.DTO.V2;
    using Web.API.DTO.V2.Doctors;
    using System.Collections.Generic;
    [JWTAuthentication]
    [System.Web.Http.RoutePrefix("api/v2/{controller}/{action}")]
    public class DoctorController : BaseController
    {
        #region Constructor

        private readonly IUserService _userService;
        private readonly IAppService _appService;
        private readonly IDoctorService _doctorService;

        public DoctorController()
        {
            _userService = IoC.Resolve<IUserService>();
            _appService = IoC.Resolve<IAppService>();
            _doctorService = IoC.Resolve<IDoctorService>();
        }
        #endregion


        /// <summary>
        ///  لیست پزشکان کاربر و پزشکانی که مفصل بازاریاب هستند
        /// </summary>

        [HttpPost]
        public IHttpActionResult Doctors([FromBody] UserLoginRequest request)
        {

            // The user comes from the authenticated request through AuthHelper, not from the
            // request body.
            int userId = AuthHelper.CurrentUserId();

            List<DoctorDTO> doctors = Mapper.Map<List<DoctorDTO>>(_doctorService.GetAllDoctorsWithRelations(userId));

            // A list argument resolves to ApiController's generic Ok, not BaseController's string
            // overload, so the list itself is serialized as the response body.
            return Ok(doctors);
        }

    }
}
