namespace Brarovo.Framework.Common.Print.Tags
{
    /// <summary>
    /// Markup for screens; it prints nothing, and agent devices do not get it.
    /// </summary>
    public sealed class TagHtml : TagBase
    {
        public static TagHtml Instance { get; } = new TagHtml();

        private TagHtml() : base("Html")
        {
        }
    }
}
