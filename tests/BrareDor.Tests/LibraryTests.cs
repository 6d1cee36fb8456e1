using System;
using System.Drawing;
using System.IO;
using BELVOVEX.NET;
using Xunit;

namespace BrareDor.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void LanguageFileIsReadAndEnglishSelected()
        {
            LangDic.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language.lngp");
            LangDic.LanguageExt = "en";
            Assert.Equal("en", LangDic.LanguageExt);
            Assert.Equal("OK", LangDic.GetText("OK"));
            Assert.Equal("", LangDic.GetText("no such group"));
        }

        [Fact]
        public void DataKeyTreeSurvivesSaveAndLoad()
        {
            string file = Path.GetTempFileName();
            DataKey key = new DataKey();
            DateTime when = new DateTime(2020, 5, 6, 7, 8, 9, DateTimeKind.Utc);
            key.SetUInt("u", 7u);
            key.SetInt("i", -3);
            key.SetBool("b", true);
            key.SetFloat("f", 0.5f);
            key.SetDouble("d", 2.25);
            key.SetString("s", "text");
            key.SetDateTime("t", when);
            key.SetColor("c", Color.FromArgb(1, 2, 3, 4));
            key.SetBuffer("m", new MemoryStream(new byte[] { 9, 8, 7 }));
            key.CreateSubKey("sub").SetString("inner", "value");
            key.Save(file);

            DataKey loaded = new DataKey();
            loaded.Load(file);
            File.Delete(file);
            Assert.Equal(7u, loaded.GetUInt("u", 0));
            Assert.Equal(-3, loaded.GetInt("i", 0));
            Assert.True(loaded.GetBool("b", false));
            Assert.Equal(0.5f, loaded.GetFloat("f", 0));
            Assert.Equal(2.25, loaded.GetDouble("d", 0));
            Assert.Equal("text", loaded.GetString("s"));
            Assert.Equal(when, (DateTime)loaded.GetDateTime("t"));
            Assert.Null(loaded.GetDateTime("missing"));
            Assert.Equal(Color.FromArgb(1, 2, 3, 4).ToArgb(), loaded.GetColor("c", Color.Empty).ToArgb());
            Assert.Equal(new byte[] { 9, 8, 7 }, loaded.GetBuffer("m").ToArray());
            Assert.Equal("value", loaded.GetSubKey("sub").GetString("inner"));
        }
    }
}
