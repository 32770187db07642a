using System;
using System.Drawing;
using Telveria.Common.IO;
using Telveria.Common.Language;
using Xunit;

namespace Telveria.Tests.Common
{
    public class ResourceTests
    {
        [Fact]
        public void EmbeddedResourcesTranslationsAndVersions()
        {
            Bitmap logo = ResourceHelper.GetBitmap("logo.png", false);
            Assert.Equal(new Size(3, 2), logo.Size);
            Assert.Equal(Color.FromArgb(255, 0, 0), logo.GetPixel(1, 1));
            Assert.Null(ResourceHelper.GetBitmap("missing.png", false));

            LocalResource messages = new LocalResource("Translations.resx");
            Assert.Equal("Connecting to the instrument...\r\nPlease wait", messages.Translation("Connecting"));
            Assert.Equal("NotThere", messages.Translation("NotThere"));
            Assert.Throws<Exception>(() => new LocalResource("NoSuchMessages.resx"));

            Assert.Equal(1, ResourceHelper.VersionCompare("v7.0.738", "7.0.99"));
            Assert.Equal(-1, ResourceHelper.VersionCompare("2.8.4", "2.10"));
            Assert.Equal(-1, ResourceHelper.VersionCompare("3.5", "3.5.1"));
            Assert.Equal(0, ResourceHelper.VersionCompare("5.1.2 beta", "5.1.9", 2));

            Assert.Equal(new Size(32, 32), ResourceHelper.IconNextBestSize(new Size(40, 32)));
        }
    }
}
