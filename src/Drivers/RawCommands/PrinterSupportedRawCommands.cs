/*
 * Lists, for each command kind (text, barcode, QR code, logo, bell, pulse), the raw-command
 * options a printer accepts.
 */
using System.Collections.Generic;

namespace Brarovo.Framework.Common.Print.VirtualTape.Drivers.RawCommands
{
    public record PrinterSupportedRawCommands(
        IReadOnlyList<PrinterRawCommandOption> Text,
        IReadOnlyList<PrinterRawCommandOption> Barcode,
        IReadOnlyList<PrinterRawCommandOption> QrCode,
        IReadOnlyList<PrinterRawCommandOption> Logo,
        IReadOnlyList<PrinterRawCommandOption> Bell,
        IReadOnlyList<PrinterRawCommandOption> Pulse)
    {
        /// <summary>
        /// Shared instance with every list empty; calling GetByEsc on any of its lists throws,
        /// because no default option exists to fall back to.
        /// </summary>
        public static PrinterSupportedRawCommands Empty { get; } = new PrinterSupportedRawCommands(
            System.Array.Empty<PrinterRawCommandOption>(),
            System.Array.Empty<PrinterRawCommandOption>(),
            System.Array.Empty<PrinterRawCommandOption>(),
            System.Array.Empty<PrinterRawCommandOption>(),
            System.Array.Empty<PrinterRawCommandOption>(),
            System.Array.Empty<PrinterRawCommandOption>());
    }
}
