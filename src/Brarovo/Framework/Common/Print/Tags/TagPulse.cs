namespace Brarovo.Framework.Common.Print.Tags
{
    /// <summary>
    /// Sends a pulse to the device, such as a cash drawer.
    /// </summary>
    public sealed class TagPulse : TagBase
    {
        public static TagPulse Instance { get; } = new TagPulse();

        private TagPulse() : base("Pulse")
        {
        }
    }
}
