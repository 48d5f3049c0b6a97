/*
 * Describes one selectable raw command by escape string, caption and default flag, and finds an
 * option by its escape string.
 */
using System.Collections.Generic;
using System.Linq;

namespace Brarovo.Framework.Common.Print.VirtualTape.Drivers.RawCommands
{
    public record PrinterRawCommandOption(string Esc, string Caption, bool IsDefault);

    public static class PrinterRawCommandOptionExtensions
    {
        public static PrinterRawCommandOption GetByEsc(this IEnumerable<PrinterRawCommandOption> items, string esc)
        {
            var result = items.SingleOrDefault(item => item.Esc == esc);
            // An unknown esc falls back to the default option; a duplicated esc, or zero or
            // several defaults when falling back, makes LINQ throw InvalidOperationException.
            return result ?? items.Single(item => item.IsDefault);
        }
    }
}
