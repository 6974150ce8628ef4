/*
 * Request and message shapes for the tablet side. They cover a catch-all request of IDs,
 * credentials and filters, a new GPS point for an entity, a login record, a simple notify message,
 * and the FCM notification and message payloads. The FCM types are plain properties whose
 * lowercase names match the keys of Firebase Cloud Messaging's legacy send request.
 */
namespace Garratix.API.DTO.Tablet {
    using System.Collections.Generic;
    
    
    /// <summary>
    /// One shape serves many calls, and each call fills only the fields it needs. Unset strings
    /// stay null and unset ints read 0, so an ID of 0 cannot be told apart from a missing one.
    /// </summary>
    public class JsonEntityIdsDeviceToken
    {
        public string DeviceTockenID { get; set; }
        /// <summary>
        /// Plural fields such as DoctorIDs hold several IDs in one string, next to a single int
        /// such as DoctorID. The list format is decided by the code that parses it.
        /// </summary>
        public string DoctorIDs { get; set; }
        public int DoctorID { get; set; }
        public string DarokhaneIDs { get; set; }
        public int DarokhaneID { get; set; }
        public string DoctorBuildingIds { get; set; }
        public string HospitalIDs { get; set; }
        public string TourIDs { get; set; }
        public string FormIDs { get; set; }
        public string OldPassword { get; set; }
        public string NewPassword { get; set; }
        public string RepeatNewPassword { get; set; }
        public string Password { get; set; }
        public string SerialNumber { get; set; }
        public string UserName { get; set; }
        public int UserID { get; set; }
        public string DeviceGarratixVersion { get; set; }
        public int StartDateId { get; set; }
        public int EndDateId { get; set; }
        public int selectedDate_To { get; set; }
        public int selectedDate_From { get; set; }
        public string DarokhaneVisitIds { get; set; }
        public string DoctorVisitIds { get; set; }
        public int FromDate { get; set; }
        public int ToDate { get; set; }
        public int Month { get; set; }
        public string UserIds { get; set; }
        public int YearId { get; set; }
        public string Name { get; set; }
        public string SkillName { get; set; }
        public string Address { get; set; }
        public string Code_DepartmentGrade { get; set; }
        public string Nezam { get; set; }
        public int LocationID { get; set; }
        public int DepartmentID { get; set; }
        public string FireBaseTockenNotification { get; set; }
    }
    
    public class JsonEntityNewPoint : Garratix.Web.API.DTO.BaseJsonObject
    {
        public int EntityNewPointID { get; set; }
        public int EntityID { get; set; }
        public int GpsEntityType { get; set; }
        /// <summary>
        /// Lat and Lang are non-nullable doubles, so a point that was never set reads as 0,0.
        /// </summary>
        public double Lat { get; set; }
        public double Lang { get; set; }
    }
    
    public class JsonLogin : Garratix.Web.API.DTO.BaseJsonObject
    {
        public int UserID { get; set; }
        public string UserName { get; set; }
        public int DateID { get; set; }
        public string Time { get; set; }
        public string DeviceTockenID { get; set; }
    }

    public class NotifyMessage
    {
        public string Title { get; set; }
        public string MessageStr { get; set; }
    }       
        
    public class VmFcmNotification
    {
        public string body { get; set; }
        public string title { get; set; }
        public string icon { get; set; }
        public string text { get; set; }
        public string sound { get; set; }
    }

    /// <summary>
    /// Either to or registration_ids picks the recipients. dry_run defaults to false, and
    /// registration_ids and notification stay null until set.
    /// </summary>
    public class VmFcmMessage
    {
        public string to { get; set; }
        public string collapse_key { get; set; }
        public bool dry_run { get; set; }
        public List<string> registration_ids { get; set; }
        public VmFcmNotification notification { get; set; }
    }
}
