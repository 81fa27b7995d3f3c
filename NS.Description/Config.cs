namespace NS.Description
{
    /// <summary>
    /// What the maker's programs say about themselves; the company name names their settings
    /// folders.
    /// </summary>
    public static class Config
    {
        public const string CompanyName = "GALVETIX";
    }
}
