namespace Brarovo.Framework.Common.Print.Tags
{
    /// <summary>
    /// The document root; a bell attribute rings the bell first.
    /// </summary>
    public sealed class TagDoc : TagBase
    {
        public static TagDoc Instance { get; } = new TagDoc();

        private TagDoc() : base("Doc")
        {
        }
    }
}
