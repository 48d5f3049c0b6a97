namespace Brarovo.Framework.Common.Print.Tags
{
    /// <summary>
    /// Service tags that are not written in the markup itself.
    /// </summary>
    public sealed class TagUtil : TagBase
    {
        /// <summary>
        /// Rings the bell, for devices that take it as a tag of its own.
        /// </summary>
        public static TagUtil Bell { get; } = new TagUtil("Bell");

        private TagUtil(string name) : base(name)
        {
        }
    }
}
