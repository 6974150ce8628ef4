/*
 * Links an optional Darokhane id and name to a required Nemaiande id and name, with an integer
 * Type, on top of BaseEntity; an unset NemaiandeID reads 0.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Garratix.BusinessLogic.Doctors
{
    #region [1 - doctor] Class
    public partial class FavoritDarokhaneItem : BaseEntity
    {
        #region [Info Class]
        public Nullable<int> DarokhaneID { get; set; }
        public string DarokhaneName { get; set; }
        public int NemaiandeID { get; set; }
        public string NemaiandeName { get; set; }
        public int Type { get; set; }
        #endregion [Info Class]
    }
    #endregion [1 - doctor] Class
}
