/*
 * Data shape for one access-controlled object in an application: its type, container, names,
 * method name and priority, plus collections of the user trustees and definitions linked to it.
 */
using System;
using System.Collections.Generic;
using Garratix.BusinessLogic.Cmn;

namespace Garratix.BusinessLogic.Profile
{
    public class ACLObject
    {
        public int ObjectID { get; set; }
        public short ApplicationID { get; set; }
        public short ObjectTypeID { get; set; }
        public string Container { get; set; }
        public string Name { get; set; }
        public string PName { get; set; }
        /// <summary>
        /// Nullable long, the same width as the definition ids used elsewhere in this namespace;
        /// null when no definition is set.
        /// </summary>
        public Nullable<long> ObjectGroupDfnID { get; set; }
        public Nullable<byte> Pri { get; set; }
        public string MethodName { get; set; }

        public virtual ICollection<UserObjectTrustee> NpUserObjectTrustees { get; set; }
        public virtual ICollection<Definition> NpDefinition { get; set; }
    }
}
