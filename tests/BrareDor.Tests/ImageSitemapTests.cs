using System;
using Xunit;

namespace BrareDor.Tests
{
    public class ImageSitemapTests
    {
        static string Source(string tag, string html)
        {
            return new ImageInfoClass(tag, html, "http://127.0.0.1/dir/page.html?x=1", false, false, false, "", false, "", false).Scr;
        }

        [Fact]
        public void ImageSourcesAreJoinedWithThePageOrItsBase()
        {
            Assert.Equal("http://127.0.0.1/dir/a.png", Source("<img src=\"a.png\">", ""));
            Assert.Equal("http://127.0.0.1/img/b.png", Source("<img src='/img/b.png'>", ""));
            Assert.Equal("http://127.0.0.1/c.png", Source("<img src=../c.png>", ""));
            Assert.Equal("http://cdn.example/d.png", Source("<img src=\"http://cdn.example/d.png\">", ""));
            Assert.Equal("http://127.0.0.1/base/e.png", Source("<img src=\"e.png\">", "<head><base href=\"http://127.0.0.1/base/\"></head>"));
        }

        [Fact]
        public void ImageTagGivesExtensionAndAttributes()
        {
            ImageInfoClass info = new ImageInfoClass("<img class=\"thumb\" src=\"x.JPG?v=2\" alt=\"A car\" align=left width=\"120px\">", "",
                "http://127.0.0.1/page.html", false, false, false, "", false, "", false);
            Assert.Equal(".jpg", info.Extension);
            Assert.Equal("A car", info.Alt);
            Assert.Equal("thumb", info.Class);
            Assert.Equal("", info.Title);
            Assert.Equal(1, info.Align);
            Assert.Equal(120, info.Width);
            Assert.Equal(0, info.Height);
            Assert.Equal("", new ImageInfoClass("<img src=\"/pics/noext\">", "", "http://127.0.0.1/a.b/page.html", false, false, false, "", false, "", false).Extension);
        }
    }
}
