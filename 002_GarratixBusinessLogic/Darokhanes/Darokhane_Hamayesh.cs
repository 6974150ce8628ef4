/*
 * Links a Darokhane to a Hamayesh by their IDs, with separate insert and edit audit fields and
 * virtual navigations to both linked objects.
 */
using System;
using Garratix.BusinessLogic.Doctors;
namespace Garratix.BusinessLogic.Darokhanes
{
    public partial class DarokhaneHamayesh : BaseEntity
    {

        public int DarokhaneHamayeshID { get; set; }
        public int DarokhaneID { get; set; }
        public int HamayeshID { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
    
        public virtual Darokhane NpDarokhane { get; set; }
        public virtual Hamayesh NpHamayesh { get; set; }
    }
}
