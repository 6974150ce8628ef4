/*
 * Carries one visit record with location, scheduling, access and audit data. It holds two
 * coordinate pairs: LAT and LANG, and separately AddressLAT and AddressLANG. All four are
 * nullable, so a missing position stays null instead of 0. The client date and times sit beside
 * VisitDateID and VisitTime, and VisitDateStr gives a date again as text. Only DarokhaneVisitID,
 * DarokhaneID and NemaiandeID are required; every other value-type field is nullable.
 */
using System;
using Garratix.Web.API.DTO;
using System.Xml.Serialization;

namespace Garratix.API.DTO.Darokhanes
{
   public class JsonDarokhaneVisits_App:BaseJsonObject
   {
      #region Properties

      public int DarokhaneVisitID { get; set; }

      public int DarokhaneID { get; set; }

      [XmlElement(IsNullable=true)]
      public string VisitAddress { get; set; }

      public Nullable<bool> IsMissedCall { get; set; }

      public Nullable<int> CallTypeID { get; set; }

      public Nullable<byte> ClockSetID { get; set; }

      public Nullable<int> LocationID { get; set; }

      public int NemaiandeID { get; set; }

      public Nullable<int> VisitDateID { get; set; }

      [XmlElement(IsNullable=true)]
      public string VisitTime { get; set; }

      public Nullable<int> TourID { get; set; }

      public Nullable<int> TourVisitSubTourID { get; set; }

      /// <summary>
      /// The four level fields are nullable bytes, each limited to 0–255.
      /// </summary>
      public Nullable<byte> AccLevel { get; set; }

      public Nullable<byte> AccLevelStatus { get; set; }

      public Nullable<byte> MasirLevel { get; set; }

      public Nullable<byte> MasirLevelStatus { get; set; }

      public Nullable<bool> IsPubVisit { get; set; }

      public Nullable<byte> VisitGroupID { get; set; }

      [XmlElement(IsNullable=true)]
      public string VisitDesc { get; set; }

      public Nullable<int> InsertDateID { get; set; }

      public Nullable<int> InsertUserID { get; set; }

      public Nullable<int> EditDateID { get; set; }

      public Nullable<int> EditUserID { get; set; }

      public Nullable<double> LAT { get; set; }

      public Nullable<double> LANG { get; set; }

      public Nullable<int> ClientDateID { get; set; }

      public string ClientStartTime { get; set; }

      public string ClientEndTime { get; set; }

      public Nullable<int> VisitDeviceTypeID { get; set; }

      /// <summary>
      /// A second nemaiande ID, apart from the required NemaiandeID. It may be null.
      /// </summary>
      public Nullable<int> DoubleNemaiandeID { get; set; }

      public Nullable<int> VisitImportanceDfnID { get; set; }

      public Nullable<int> RouteID { get; set; }

      public Nullable<double> AddressLAT { get; set; }

      public Nullable<double> AddressLANG { get; set; }

      public string VisitDateStr { get; set; }

      #endregion Properties

   }
}
