/*
 * Record of a token string tied to a user ID, with its expiry and creation times and a virtual
 * User navigation property.
 */
using System;
using Garratix.BusinessLogic.Base;

namespace Garratix.BusinessLogic.Profile;
public class BlacklistToken : BaseEntity
{
    public int BlacklistTokenID { get; set; }
    public int UserID { get; set; }
    public string Token { get; set; }
    public DateTime ExpiresAT { get; set; }

    public virtual User NpUser { get; set; }

    public DateTime CreatedAt { get; set; }
}
