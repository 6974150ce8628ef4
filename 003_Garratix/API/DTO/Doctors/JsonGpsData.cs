/*
 * Holds one GPS fix from a device with its position, time, quality readings, address fields and
 * send state.
 */
using Garratix.Web.API.DTO;
using System;

namespace Garratix.API.DTO.Doctors
{
	public class JsonGpsData : BaseJsonObject
	{
		#region Properties

		public int GpsDataID { get; set; }

		public int DeviceGpsDataID { get; set; }

		public int DeviceID { get; set; }

		public int DateID { get; set; }

		/// <summary>
		/// LAT and LANG are non-nullable doubles, so a fix that lacks a coordinate reads 0 rather
		/// than null.
		/// </summary>
		public double LAT { get; set; }

		public double LANG { get; set; }

		public string Time { get; set; }

		public Nullable<int> ServerDateID { get; set; }

		public string ServerTime { get; set; }

		/// <summary>
		/// Speed is a nullable double, while KmhSpeed below is a separate required int.
		/// </summary>
		public Nullable<double> Speed { get; set; }

		public Nullable<bool> IsSent { get; set; }

		/// <summary>
		/// ShouldSent is a required bool. IsSent above is nullable and may stay null.
		/// </summary>
		public bool ShouldSent { get; set; }

		public int CalibrationRate { get; set; }

		public Nullable<int> PointType { get; set; }

		public int KmhSpeed { get; set; }

		public Nullable<double> Accuracy { get; set; }

		public Nullable<double> Altitude { get; set; }

		public Nullable<double> Bearing { get; set; }

		public string Provider { get; set; }

		public string Address { get; set; }

		public string City { get; set; }

		public string State { get; set; }

		public string Country { get; set; }

		public string PostalCode { get; set; }

		public string Phone { get; set; }

		public string KnownName { get; set; }

		public string LocationGpsTime { get; set; }

		public Nullable<int> LocationGpsDateID { get; set; }

		public Nullable<int> UserID { get; set; }

		/// <summary>
		/// Null when the mock flag was not reported.
		/// </summary>
		public Nullable<bool> Mock { get; set; }

		#endregion Properties

	}
}
