/*
 * Record with a name, code and active flag, optionally tied to a PubProductType and a Product
 * through nullable keys, and linked to doctor and Darokhane visit samples, tour records,
 * UserResPubProduct rows, Cmn stock records and prices. Only NpPubProductType is a single
 * reference; the rest are collections.
 */
using System;
using System.Collections.Generic;
using Garratix.BusinessLogic.Tours;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Profile;

namespace Garratix.BusinessLogic.Doctors
{
    public class PubProduct
    {
        #region Base Declarations
        
        public int PubProductID { get; set; }
        public string Name { get; set; }
        public string PacketPCName { get; set; }
        public string Code { get; set; }
        /// <summary>
        /// PubProductTypeID is nullable, so a row may have no type; NpPubProductType is the
        /// matching reference.
        /// </summary>
        public Nullable<int> PubProductTypeID { get; set; }
        /// <summary>
        /// ProductID is a nullable int with no matching reference property here.
        /// </summary>
        public Nullable<int> ProductID { get; set; }
        /// <summary>
        /// SampleType is a nullable byte whose values are not defined in this class.
        /// </summary>
        public Nullable<byte> SampleType { get; set; }
        public bool IsActive { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        
        #endregion
        
    	#region Navigation Declarations
    
    	public virtual System.Collections.Generic.ICollection<DoctorVisitSample> NpDoctorVisitSamples { get; set; }
    	public virtual System.Collections.Generic.ICollection<TourVisitPubProduct> NpTourVisitPubProducts { get; set; }
    	public virtual System.Collections.Generic.ICollection<TourUserPubProduct> NpTourUserPubProducts { get; set; }
    	public virtual System.Collections.Generic.ICollection<DarokhaneVisitSample> NpDarokhaneVisitSamples { get; set; }
    	public virtual PubProductType NpPubProductType { get; set; }
    	public virtual System.Collections.Generic.ICollection<UserResPubProduct> NpUserResPubProducts { get; set; }
    	/// <summary>
    	/// These three Cmn collections use the full namespace because this file has no using
    	/// directive for Cmn.
    	/// </summary>
    	public virtual System.Collections.Generic.ICollection<Garratix.BusinessLogic.Cmn.Kardex_Hamkaran> NpKardex_Hamkarans { get; set; }
    	public virtual System.Collections.Generic.ICollection<Garratix.BusinessLogic.Cmn.AnbarPubProduct> NpAnbarPubProducts { get; set; }
    	public virtual System.Collections.Generic.ICollection<Garratix.BusinessLogic.Cmn.AnbarGhesmatPubProduct> NpAnbarGhesmatPubProducts { get; set; }
        /// <summary>
        /// PubProductPrice is used unqualified, so it must resolve from this namespace or one of
        /// the imported ones.
        /// </summary>
        public virtual System.Collections.Generic.ICollection<PubProductPrice> NpPubProductPrices { get; set; }

        #endregion
    }
}
