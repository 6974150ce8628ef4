/*
 * Minimal Darokhane row of ID, name and a nullable IsActive flag.
 */
using System;
namespace Garratix.BusinessLogic.Darokhanes
{
    public partial class GetDarokhaneResource
    {

        public int DarokhaneID { get; set; }

        public string Name { get; set; }

        public Nullable<bool> IsActive { get; set; }
    }
}
