/*
 * Tests three parts of layout state: finding raw command options by their Esc string, looking up
 * an encoding by code page name, and the cache of the current element.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Brarovo.Framework.Common.Print.Image;
using Brarovo.Framework.Common.Print.VirtualTape.Drivers;
using Brarovo.Framework.Common.Print.VirtualTape.Drivers.RawCommands;
using Xunit;

namespace Brarovo.Framework.Common.Print.Tests
{
    public class LayoutStateTests
    {
        [Fact]
        public void GetByEscFindsMatchOrDefaultAndThrowsWithoutDefault()
        {
            var options = new List<PrinterRawCommandOption>
            {
                new PrinterRawCommandOption("1B70", "Drawer 1", false),
                new PrinterRawCommandOption("1B07", "Buzzer", true),
            };

            Assert.Equal("Drawer 1", options.GetByEsc("1B70").Caption);
            // No option has FFFF, so the lookup falls back to the option built with true as its
            // third argument.
            Assert.Equal("Buzzer", options.GetByEsc("FFFF").Caption);
            // PrinterSupportedRawCommands.Empty gives no fallback here, so an unmatched lookup
            // throws rather than returning null.
            Assert.Throws<InvalidOperationException>(() => PrinterSupportedRawCommands.Empty.Bell.GetByEsc("1B07"));
        }

        [Fact]
        public void EncodingIsLookedUpByCodePageNameWithUtf8Fallback()
        {
            var context = new PrintingLayoutContext();

            context.SetCodePageName("cp866");
            Assert.Equal(866, context.Encoding.CodePage);

            context.SetCodePageName("no-such-page");
            // An unknown name falls back to UTF-8 rather than throwing, and the test checks that
            // it is the Encoding.UTF8 instance itself.
            Assert.Equal(Encoding.UTF8, context.Encoding);
        }

        [Fact]
        public void CacheIsSetByEachSetAndClearedByReset()
        {
            var cache = new PrintingContextCache();
            var metrics = new ElementMetrics(10, 20);
            var image = new MonoImage(new ElementMetrics(30, 40));

            cache.Set(metrics);
            Assert.True(cache.IsSet);
            // Setting only metrics leaves the image null.
            Assert.Equal((metrics, (MonoImage)null), (cache.Metrics, cache.Image));

            cache.Set(image);
            Assert.True(cache.IsSet);
            // Setting only an image takes the metrics from that image, which are 30 by 40 here.
            Assert.Equal((image.Metrics, image), (cache.Metrics, cache.Image));

            cache.Reset();
            cache.Set(metrics, image);
            Assert.True(cache.IsSet);
            Assert.Equal((metrics, image), (cache.Metrics, cache.Image));

            cache.Reset();
            Assert.False(cache.IsSet);
            // After Reset the metrics are ElementMetrics.Empty, not the last values set.
            Assert.Equal((ElementMetrics.Empty, (MonoImage)null), (cache.Metrics, cache.Image));
        }
    }
}
