/*
 * Describes a form type with a name, a TreeCode string, an optional parent ID, a nullable active
 * flag and one shared insert/edit stamp pair.
 */
namespace Garratix.BusinessLogic.QGs
{
    using System;
    using System.Collections.Generic;
    
    public class FormType
    {
        public int FormTypeID { get; set; }
        public string Name { get; set; }
        public string TreeCode { get; set; }
        /// <summary>
        /// Null when no parent ID is set.
        /// </summary>
        public Nullable<int> ParentFormTypeID { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
    
        /// <summary>
        /// Virtual references to related forms and form types; these collections stay null unless
        /// assigned.
        /// </summary>
        public virtual ICollection<Form> NpForms { get; set; }
        public virtual ICollection<FormType> NpFormTypes { get; set; }
        public virtual FormType NpFormType { get; set; }
    }
}
