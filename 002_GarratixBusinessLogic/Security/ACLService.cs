/*
 * Internal ACLAction holds an object ID and a system keyword as strings.
 */
namespace Garratix.BusinessLogic.Security;

internal class ACLService
{
}

internal class ACLAction
{
    public string ObjectID { get; set; }
    public string SystemKeyWord { get; set; }
}
