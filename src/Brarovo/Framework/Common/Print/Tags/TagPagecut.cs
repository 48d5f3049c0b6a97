namespace Brarovo.Framework.Common.Print.Tags
{
    /// <summary>
    /// Cuts the paper and starts a new page.
    /// </summary>
    public sealed class TagPagecut : TagBase
    {
        public static TagPagecut Instance { get; } = new TagPagecut();

        private TagPagecut() : base("Pagecut")
        {
        }
    }
}
