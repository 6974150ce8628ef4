/*
 * Holds one link between a form and an entity: the form's ID, a byte EntityID, an optional
 * SepDimensionType, up to four optional integer IDs and nullable insert and edit stamps, plus
 * object references to the matching Entity and Form.
 */
using Garratix.BusinessLogic.Doctors;

namespace Garratix.BusinessLogic.QGs
{
    using System;
    
    public class FormEntity
    {
        public int FormEntityID { get; set; }
        public int FormID { get; set; }
        public byte EntityID { get; set; }
        public Nullable<byte> SepDimensionType { get; set; }
        public Nullable<int> ID1 { get; set; }
        public Nullable<int> ID2 { get; set; }
        public Nullable<int> ID3 { get; set; }
        public Nullable<int> ID4 { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
    
        /// <summary>
        /// Virtual, so a derived type can override how these references are supplied.
        /// </summary>
        public virtual Doctors.Entity NpEntity { get; set; }
        public virtual Form NpForm { get; set; }
    }
}
