/*
 * Holds one product line of a visit, keyed by DarokhaneVisitProductID and tied to its visit by
 * DarokhaneVisitID, with optional company, brand and product IDs. Status values sit in fixed
 * numbered slots: ten Drp, four Txt and six Num properties, so any value past those counts needs a
 * new property. Insert and edit audit fields are kept apart, and InsertUserID is the only required
 * one. The last four strings carry names and are written as nil elements when null.
 */
using System;
using Garratix.Web.API.DTO;
using System.Xml.Serialization;

namespace Garratix.API.DTO.Darokhanes
{
	public class JsonDarokhaneVisitProduct 
	{
		#region Properties

		public int DarokhaneVisitProductID { get; set; }

		public int DarokhaneVisitID { get; set; }

		/// <summary>
		/// A nullable short, so it holds values up to 32767.
		/// </summary>
		public Nullable<short> CompanyID { get; set; }

		public Nullable<int> BrandID { get; set; }

		public Nullable<int> ProductID { get; set; }

		/// <summary>
		/// A nullable byte, limited to 0–255. The required VisitLevelID below has the same range.
		/// </summary>
		public Nullable<byte> TourVisitPackNum { get; set; }

		public byte VisitLevelID { get; set; }

		public Nullable<int> InsertDateID { get; set; }

		public int InsertUserID { get; set; }

		public Nullable<int> EditDateID { get; set; }

		public Nullable<int> EditUserID { get; set; }

		public Nullable<int> DoctorPrescriptionNum { get; set; }

		public Nullable<int> DrpProductStatusDfnID1 { get; set; }

		public Nullable<int> DrpProductStatusDfnID2 { get; set; }

		public Nullable<int> DrpProductStatusDfnID3 { get; set; }

		public Nullable<int> DrpProductStatusDfnID4 { get; set; }

		public Nullable<int> DrpProductStatusDfnID5 { get; set; }

		public Nullable<int> DrpProductStatusDfnID6 { get; set; }

		public Nullable<int> DrpProductStatusDfnID7 { get; set; }

		public Nullable<int> DrpProductStatusDfnID8 { get; set; }

		public Nullable<int> DrpProductStatusDfnID9 { get; set; }

		public Nullable<int> DrpProductStatusDfnID10 { get; set; }

		public string TxtProductStatusDfnID1 { get; set; }

		public string TxtProductStatusDfnID2 { get; set; }

		public string TxtProductStatusDfnID3 { get; set; }

		public string TxtProductStatusDfnID4 { get; set; }

		public Nullable<int> NumProductStatusDfnID1 { get; set; }

		public Nullable<int> NumProductStatusDfnID2 { get; set; }

		public Nullable<int> NumProductStatusDfnID3 { get; set; }

		public Nullable<int> NumProductStatusDfnID4 { get; set; }

		public Nullable<int> NumProductStatusDfnID5 { get; set; }

		public Nullable<int> NumProductStatusDfnID6 { get; set; }

		[XmlElement(IsNullable=true)]
		public string ProductName { get; set; }

		[XmlElement(IsNullable=true)]
		public string BrandName { get; set; }

		[XmlElement(IsNullable=true)]
		public string AvailibilityName { get; set; }

		[XmlElement(IsNullable=true)]
		public string SalesName { get; set; }

		#endregion Properties

	}
}
