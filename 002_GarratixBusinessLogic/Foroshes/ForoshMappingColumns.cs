/*
 * Defines ForoshMappingColumns, a BaseEntity row pairing an ExcelColumn name with an SQLColumn
 * name for one PakhshID, with a byte TypeData code, insert and edit audit IDs and a virtual
 * NpPakhsh reference.
 */
using System;
using Garratix.BusinessLogic.Doctors;

namespace Garratix.BusinessLogic.Foroshes
{
    public class ForoshMappingColumns : BaseEntity
    { 
        public int ForoshMappingColumnsID { get; set; }
        public int PakhshID { get; set; }
        public string ExcelColumn { get; set; }
        public string SQLColumn { get; set; }
        public Byte TypeData { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public virtual Pakhsh NpPakhsh { get; set; }

    }
}
