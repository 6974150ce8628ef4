/*
 * Describes one form definition: its title, type, priority, optional default and active flags, an
 * optional validity window as start and end date IDs, the RtoL flag and nullable audit stamps. It
 * navigates to its FormType and to collections of FormEntity and FormQuestion rows.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Garratix.BusinessLogic.Data;
using System.Data.Objects;

namespace Garratix.BusinessLogic.QGs
{
    public class Form
    {
        public int FormID { get; set; }
        public string Title { get; set; }
        public int FormTypeID { get; set; }
        public int Priority { get; set; }
        public bool? IsDefault { get; set; }
        public int? StartDateID { get; set; }
        public int? EndDateID { get; set; }
        public bool RtoL { get; set; }
        public bool? IsActive { get; set; }
        public int? InsertDateID { get; set; }
        public int? InsertUserID { get; set; }
        public int? EditDateID { get; set; }
        public int? EditUserID { get; set; }

        public virtual ICollection<FormEntity> NpFormEntity { get; set; }
        public virtual FormType NpFormType { get; set; }
        public virtual ICollection<FormQuestion> NpFormQuestion { get; set; }
    }
}
