/*
 * Holds one Kardex search result row: every Kardex header column but none of the Np properties,
 * plus display text such as Anbar_Name, AnbarType_Name, TahvilGirandeh_Name, Tour_Name,
 * CodeNoeForm_Text, CodeVazeiat_Text and TarikhForm_Shamsi, a MarkazName and a RowID.
 */
using System;
using Garratix.Common.Utils;
using Garratix.BusinessLogic.Configuration;
using System.Data.Common;
using System.Data.SqlClient;
using Dapper;
using Garratix.BusinessLogic.Cmn;

namespace Garratix.BusinessLogic.Cmn
{
    public class Kardex_Search
    {

        public int KardexID { get; set; }
        public Nullable<int> KardexID_Link { get; set; }
        public int PakhshID { get; set; }
        public int PakhshMarkazID { get; set; }
        public int AnbarID { get; set; }
        /// <summary>
        /// CodeNoeAmaliat, CodeNoeForm and CodeVazeiat are bytes, so they can hold only 0 to 255.
        /// </summary>
        public byte CodeNoeAmaliat { get; set; }
        public byte CodeNoeForm { get; set; }
        public int ShomarehForm { get; set; }
        public Nullable<int> TarikhFormID { get; set; }
        public Nullable<int> TahvilGirandehID { get; set; }
        public Nullable<int> TourID { get; set; }
        public Nullable<byte> SubTourTypeID { get; set; }
        public byte CodeVazeiat { get; set; }
        public string KardexDesc { get; set; }
        public int InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public Nullable<int> HeaderID_Hamkaran { get; set; }
        /// <summary>
        /// These strings are set independently of the ID and code fields; nothing here keeps them
        /// consistent.
        /// </summary>
        public string Anbar_Name { get; set; }
        public string AnbarType_Name { get; set; }
        public string CodeNoeForm_Text { get; set; }
        public string TahvilGirandeh_Name { get; set; }
        public string Tour_Name { get; set; }
        public string TarikhForm_Shamsi { get; set; }
        /// <summary>
        /// RowID is a nullable long, as in Kardex_Detail_Search.
        /// </summary>
        public Nullable<long> RowID { get; set; }
        public string MarkazName { get; set; }
        public string CodeVazeiat_Text { get; set; }
    }
}
