/*
 * Node of a user's object tree with long tree IDs, a UserHasResource value, and print and export
 * flags for each node.
 */
using Garratix.Web.API.DTO;

namespace Garratix.API.DTO.Profile
{
    public class JsonUserObjectTree : BaseJsonObject
    {


        public long TreeID { get; set; }
        public long TreeParentID { get; set; }
        public string Name { get; set; }
        public int RealID { get; set; }
        public string Type { get; set; }
        public int UserHasResource { get; set; }
        public bool EnablePrint { get; set; }
        public bool EnableExport { get; set; }
    }
}
