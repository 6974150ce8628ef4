/*
 * A user's permission settings: position and out-of-range visit rights, visit range, admin flag
 * and join date, image, coordinates, fingerprint visits, post code, favorites access and fraud
 * detection.
 */
using Garratix.Web.API.DTO;
using System;
using System.Xml.Serialization;

namespace Garratix.API.DTO.Profile
{
    public class JsonUserPermission : BaseJsonObject
    {
        public int UserPermissionID { get; set; }
        public int UserID { get; set; }
        public bool CanChangeCustomerPosition { get; set; }
        public bool CanSetVisitOutOfRange { get; set; }
        public Nullable<int> ActionPlanRangeID { get; set; }
        public Nullable<int> VisitRange { get; set; }
        public Nullable<bool> IsAdmin { get; set; }
        public Nullable<int> UserJoinDateID { get; set; }

        /// <summary>
        /// With XmlSerializer, a null UserImage is written as an element marked xsi:nil instead of
        /// being left out.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string UserImage { get; set; }
        public Nullable<double> UserLAT { get; set; }
        public Nullable<double> UserLANG { get; set; }
        public bool VisitPerFingerPrint { get; set; }
        public string PostCode { get; set; }
        public bool Darokhane_Access_Favorite { get; set; }
        public bool Doctor_Access_Favorite { get; set; }
        public bool ActiveFraudDetection { get; set; }
    }
}
