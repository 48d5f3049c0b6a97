namespace Brarovo.Framework.Common.Print.Tags
{
    /// <summary>
    /// Groups elements; it prints nothing, and agent devices do not get it.
    /// </summary>
    public sealed class TagSection : TagBase
    {
        public static TagSection Instance { get; } = new TagSection();

        private TagSection() : base("Section")
        {
        }
    }
}
