/*
 * Assigns one route to one user, with an access type given by an Int64 definition id. It links
 * User, Route, Definition and a single UserRouteDetail and keeps nullable insert and edit stamps.
 */
using System;
using Garratix.BusinessLogic.Cmn;

namespace Garratix.BusinessLogic.Profile
{
    public class UserRoute : BaseEntity
    {
        public int UserRouteID { get; set; }

        public int UserID { get; set; }

        public int RouteID { get; set; }

        public Int64 AccessTypeDfnID { get; set; }

        public Int32? InsertDateID { get; set; }

        public Int32? InsertUserID { get; set; }

        public Int32? EditDateID { get; set; }

        public Int32? EditUserID { get; set; }
        public virtual User NpUser { get; set; }
        public virtual Route NpRoute { get; set; }
        public virtual Definition NpDefinition { get; set; }
        public virtual UserRouteDetail NpUserRouteDetail { get; set; }
    }

}
