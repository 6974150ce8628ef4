/*
 * Holds one detail row of a Kardex search result: the KardexSatr and KardexSatrGhesmat
 * identifiers, product, Anbar and AnbarGhesmat IDs, quantities Tedad1 and Tedad3, date strings,
 * several nullable Mojodi figures and display names. It has only settable properties, so every
 * value comes from whoever fills it.
 */
using System;
using Garratix.Common.Utils;
using Garratix.BusinessLogic.Configuration;
using System.Data.Common;
using System.Data.SqlClient;
using Dapper;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Tours;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.Cmn;

namespace Garratix.BusinessLogic.Cmn
{
    public class Kardex_Detail_Search
    {
        /// <summary>
        /// RowID is a nullable long, so it can hold a number wider than int and stays null when not
        /// supplied.
        /// </summary>
        public Nullable<long> RowID { get; set; }        
        public int KardexSatrID { get; set; }
        public int KardexID { get; set; }      
        public int PupProductID { get; set; }
        public string CodePubProduct { get; set; }       
        /// <summary>
        /// Tedad3 and Tedad1 are double, while the Mojodi figures below are nullable int.
        /// </summary>
        public double Tedad3 { get; set; }
        public int KardexSatrGhesmatID { get; set; }
        public int AnbarGhesmatID { get; set; }
        public int AnbarID { get; set; }
        /// <summary>
        /// TarikhTolid and TarikhEngheza are kept as strings, unlike the int TarikhFormID.
        /// </summary>
        public string TarikhTolid { get; set; }
        public string TarikhEngheza { get; set; }
        public Nullable<int> TarikhFormID { get; set; }
        public Nullable<int> Mojodi { get; set; }
        public int PakhshID { get; set; }
        public Nullable<int> ResidMojodi { get; set; }
        public Nullable<int> HavaleMojodi { get; set; }
        public Nullable<int> ReferFromNamiandeMojodi { get; set; }
        public Nullable<int> ReferToSupplyerMojodi { get; set; }
        public Nullable<int> HavaleWithoutTour { get; set; }
        public Nullable<int> ReferHavaleWithoutTour { get; set; }
        public string NamePubProduct { get; set; }
        public string NameAnbar { get; set; }
        public string NameAnbarGhesmat { get; set; }
        public Nullable<byte> SubTourTypeID { get; set; }
        public double Tedad1 { get; set; }
        public int PakhshMarkazID { get; set; }
        public int TourID { get; set; }
        public int TahvilGirandehID { get; set; }
    }
}
