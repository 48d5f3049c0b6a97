namespace Brarovo.Framework.Common.Print.Tags
{
    /// <summary>
    /// Groups elements; printers and agent devices skip it.
    /// </summary>
    public sealed class TagSection : TagBase
    {
        public static TagSection Instance { get; } = new TagSection();

        private TagSection() : base("Section")
        {
        }
    }
}
