/*
 * One node of a user resource tree: TreeID and TreeParentID place the node, RealID holds an id,
 * and Selected and UserHasResource carry flags.
 */
using System;
using Garratix.BusinessLogic.Cmn;

namespace Garratix.BusinessLogic.Profile
{
    public class UserResourceTree : BaseEntity
    {
        public int TreeID { get; set; }
        public int TreeParentID { get; set; }
        public int RealID { get; set; }
        private string _Name;
        /// <summary>
        /// Name and Type store the raw value but return it through BaseStatic.ReplaceFunction on
        /// every read, so a value read back can differ from the value set.
        /// </summary>
        public string Name { get { return BaseStatic.ReplaceFunction(_Name); } set { _Name = value; } }
        private string _Type;
        public string Type { get { return BaseStatic.ReplaceFunction(_Type); } set { _Type = value; } }
        public int UserHasResource { get; set; }
        public bool Selected { get; set; }
    }
}
