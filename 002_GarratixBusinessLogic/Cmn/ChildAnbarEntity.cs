/*
 * Flat row that pairs an AnbarType with an optional Anbar and AnbarGhesmat, each with its own name
 * and active flag.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Garratix.Common.Resource;


namespace Garratix.BusinessLogic.Cmn
{
    public class ChildAnbarEntity
    {
        public int AnbarTypeID { get; set; }
        /// <summary>
        /// Only the AnbarType fields are non-nullable; the Anbar and AnbarGhesmat IDs and flags may
        /// be null, so a row can carry a type alone.
        /// </summary>
        public Nullable<Int32> AnbarGhesmatID { get; set; }
        public Nullable<Int32> AnbarID { get; set; }
        public Nullable<Boolean> Anbar_IsActive { get; set; }
        public Nullable<Boolean> AnbarGhesmat_IsActive { get; set; }
        public Boolean AnbarType_IsActive { get; set; }
        public string Anbar_Name { get; set; }
        public string AnbarGhesmat_Name { get; set; }
        public string AnbarType_Name { get; set; }
    }
}
