namespace Garratix.API.DTO
{
    using System;

    /// <summary>
    /// A definition (Dfn: the coded lists of the system) as the pages and the app receive it.
    /// </summary>
    public class JsonDefinition
    {
        public long DfnID { get; set; }
        /// <summary>
        /// ParentDfnID is a decimal, not a long like DfnID, so convert it before comparing it with
        /// a DfnID.
        /// </summary>
        public Nullable<decimal> ParentDfnID { get; set; }
        /// <summary>
        /// IsNullable = true makes XmlSerializer write null strings as xsi:nil elements rather than
        /// omit them.
        /// </summary>
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string EName { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string PName { get; set; }
        public Nullable<int> ValNum { get; set; }
        public Nullable<int> ValNum1 { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string ValTxt { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string ValStr { get; set; }
        public bool IsActive { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string Path { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string Description { get; set; }
    }
}
