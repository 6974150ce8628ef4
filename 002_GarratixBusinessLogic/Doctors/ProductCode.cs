/*
 * Ties one product to one Pakhsh with a Code, keyed by ProductCodeID. It has flags for invoice use
 * and default Pakhsh, a nullable Coefficient, and virtual navigations to the Product and the
 * Pakhsh.
 */
namespace Garratix.BusinessLogic.Doctors
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    #region [1 - doctor]
    public partial class ProductCode
    {
        [Key]
        public int ProductCodeID { get; set; }
        #region [Info Class]
        public int ProductID { get; set; }
        public int PakhshID { get; set; }
        public string Code { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public int InsertEditUserID { get; set; }
        /// <summary>
        /// Both flags are nullable bools, so a check such as == true treats null the same as false.
        /// </summary>
        public Nullable<bool> IsForInvoice { get; set; }
        public Nullable<bool> IsDefualtPakhsh { get; set; }
        #endregion [Info Class]
        public virtual Product NpProduct { get; set; }
        public virtual Pakhsh NpPakhsh { get; set; }

        public Nullable<double> Coefficient { get; set; }
    }
    #endregion [1 - doctor]
}
