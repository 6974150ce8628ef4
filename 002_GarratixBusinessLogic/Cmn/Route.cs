/*
 * Route record derived from BaseEntity, with a required Name, a nullable active flag and one
 * combined insert/edit date and user. Navigation collections link it to Darokhane, doctor and
 * hospital addresses, doctor buildings, doctor and Darokhane visits, and UserRoute entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Garratix.Common.Resource;
using System.Linq.Expressions;
using System.Transactions;
using System.Security.Policy;



namespace Garratix.BusinessLogic.Cmn
{
    public class Route: BaseEntity
    {
        public Int32 RouteID { get; set; }
        /// <summary>
        /// Data-annotation validation rejects a null, empty or whitespace-only Name and takes its
        /// message from the BusinessLogic_Error_Required_Name resource in BusinessLogicTran.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Garratix.Common.Resource.BusinessLogicTran), ErrorMessageResourceName = "BusinessLogic_Error_Required_Name")]
        public String Name { get; set; }
        public Boolean? IsActive { get; set; }
        /// <summary>
        /// One date and one user cover both insert and edit, unlike the separate insert and edit
        /// pairs on AnbarPubProduct or CostSearch.
        /// </summary>
        public Int32? InsertEditDateID { get; set; }
        public Int32? InsertEditUserID { get; set; }
        public virtual ICollection<Garratix.BusinessLogic.Darokhanes.DarokhaneAddress> NpDarokhaneAddress { get; set; }
        public virtual ICollection<Garratix.BusinessLogic.Doctors.DoctorAddress> NpDoctorAddress { get; set; }
        public virtual ICollection<Garratix.BusinessLogic.Doctors.HospitalAddress> NpHospitalAddress { get; set; }
        public virtual ICollection<Garratix.BusinessLogic.Doctors.DoctorBuilding> NpDoctorBuilding { get; set; }
        public virtual ICollection<Garratix.BusinessLogic.Doctors.DoctorVisit> NpDoctorVisit { get; set; }
        public virtual ICollection<Garratix.BusinessLogic.Darokhanes.DarokhaneVisit> NpDarokhaneVisit { get; set; }
        public virtual ICollection<Garratix.BusinessLogic.Profile.UserRoute> NpUserRoute { get; set; }
    }
}
