/*
 * Describes one form type: a name, a TreeCode, an optional ParentFormTypeID that refers to another
 * form type, an active flag and a combined audit pair.
 */
using System;
using System.Xml.Serialization;


namespace Garratix.Web.API.DTO.QGs
{
    public class JsonFormType : BaseJsonObject
    {
        #region properties
        public int FormTypeID { get; set; }
        public string Name { get; set; }
        public string TreeCode { get; set; }
        public Nullable<int> ParentFormTypeID { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
       
        #endregion

    }
}
