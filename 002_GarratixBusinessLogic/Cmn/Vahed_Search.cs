/*
 * Flat unit row: NoeVahed is a byte code, ZaribTabdil a double and IsBase a flag, with an optional
 * NoeVahedDfn ID and name.
 */
namespace Garratix.BusinessLogic.Cmn
{
    public class Vahed_Search
    {
        public int VahedID { get; set; }
        public byte NoeVahed { get; set; }
        public string Name { get; set; }
        public double ZaribTabdil { get; set; }
        public bool IsBase { get; set; }
        public int? NoeVahedDfnID { get; set; }
        public string NoeVahedDfnName { get; set; }
    }
}
