namespace Garratix.BusinessLogic.Messages
{
    /// <summary>
    /// Which received messages an sms provider fetches.
    /// </summary>
    public enum RetreiveType
    {
        /// <summary>
        /// AllMessages is the first member, so default(RetreiveType) selects it.
        /// </summary>
        AllMessages,
        UnReadMessages,
        ReadMessages
    }
}
