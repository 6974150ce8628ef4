namespace Garratix.Common.Resource
{
    /// <summary>
    /// The messages of the business entities' validation attributes.
    /// </summary>
    public static class BusinessLogicTran
    {
        /// <summary>
        /// Returns fixed text, so the message does not follow the UI culture.
        /// </summary>
        public static string BusinessLogic_Error_Required_Name
        {
            get { return "وارد کردن نام الزامی است"; }
        }
    }
}
