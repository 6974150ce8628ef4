/*
 * Holds one Kardex header row with its ID columns, form codes, state code and audit fields, plus
 * NpAnbar, NpPakhsh, NpPakhshMarkaz, NpUser and NpTour properties that can carry related objects.
 * It has no logic, so keeping each Np property in step with its ID column is left to whoever fills
 * it.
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
    public class Kardex
    {

        public int KardexID { get; set; }
        /// <summary>
        /// Nullable, unlike KardexID, so a Kardex can have no KardexID_Link at all.
        /// </summary>
        public Nullable<int> KardexID_Link { get; set; }
        public int PakhshID { get; set; }
        public int PakhshMarkazID { get; set; }
        public int AnbarID { get; set; }
        public byte CodeNoeAmaliat { get; set; }
        public byte CodeNoeForm { get; set; }
        public int ShomarehForm { get; set; }
        public Nullable<int> TarikhFormID { get; set; }
        public Nullable<int> TahvilGirandehID { get; set; }
        public Nullable<int> TourID { get; set; }
        public Nullable<byte> SubTourTypeID { get; set; }
        public byte CodeVazeiat { get; set; }
        public string KardexDesc { get; set; }
        /// <summary>
        /// InsertDateID is required while EditDateID and EditUserID are nullable, so the edit
        /// fields can stay empty.
        /// </summary>
        public int InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public Nullable<int> HeaderID_Hamkaran { get; set; }
        public Anbar NpAnbar { get; set; }
        public Pakhsh NpPakhsh { get; set; }
        public PakhshMarkaz NpPakhshMarkaz { get; set; }
        public User NpUser { get; set; }
        public Tour NpTour { get; set; }
    }
}
