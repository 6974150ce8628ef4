/*
 * Pairs a name with an Action string, keyed by ScriptActionID.
 */
namespace Garratix.BusinessLogic.Cmn
{
    public class ScriptAction : BaseEntity
    {
        public int ScriptActionID { get; set; }
        public string Name { get; set; }
        public string Action { get; set; }
    }
}
