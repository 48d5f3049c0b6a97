namespace Brarovo.Framework.Common.Print.Tags
{
    /// <summary>
    /// Markup for screens; printers and agent devices skip it.
    /// </summary>
    public sealed class TagHtml : TagBase
    {
        public static TagHtml Instance { get; } = new TagHtml();

        private TagHtml() : base("Html")
        {
        }
    }
}
