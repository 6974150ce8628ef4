/*
 * Holds an ID and a Name, both strings.
 */
namespace Garratix.BusinessLogic.Cmn
{
    public class CmnList
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }
}
