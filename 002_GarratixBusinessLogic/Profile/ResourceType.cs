namespace Garratix.BusinessLogic.Profile
{
    /// <summary>
    /// The kinds of the nodes of a user's resource tree (UserResourceTree.Type).
    /// </summary>
    public static class ResourceType
    {
        /// <summary>
        /// Type is compared against these exact strings, so changing a value's text breaks any Type
        /// already holding the old text. Const values are compiled into callers, so those must be
        /// rebuilt.
        /// </summary>
        public const string AnbarType = "AnbarType";
        public const string Anbar = "Anbar";
        public const string AnbarGhesmat = "AnbarGhesmat";
        public const string Skill = "Skill";
        public const string Location = "Location";
        public const string ProductGroup = "ProductGroup";
        public const string Product = "Product";
        public const string PubProductType = "PubProductType";
        public const string PubProduct = "PubProduct";
        public const string Pakhsh = "Pakhsh";
        public const string PakhshMarkaz = "PakhshMarkaz";
        public const string Sazman = "Sazman";
        public const string SazmanMarkaz = "SazmanMarkaz";
        public const string Department = "Department";
        public const string User = "User";
    }
}
