using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BELVOVEX.Methods;
using BELVOVEX.NET;
using Microsoft.Win32;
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
            // An unknown group gives "", not an exception.
            Assert.Equal("", LangDic.GetText("no such group"));
        }

        [Fact]
        public void DataKeyTreeSurvivesSaveAndLoad()
        {
            string file = Path.GetTempFileName();
            DataKey key = new DataKey();
            // DateTime equality compares ticks only, so the Utc kind itself is not checked.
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
            // Compared by ToArgb, since Color equality also compares name and known-colour state.
            Assert.Equal(Color.FromArgb(1, 2, 3, 4).ToArgb(), loaded.GetColor("c", Color.Empty).ToArgb());
            Assert.Equal(new byte[] { 9, 8, 7 }, loaded.GetBuffer("m").ToArray());
            Assert.Equal("value", loaded.GetSubKey("sub").GetString("inner"));
        }

        [Fact]
        public void RecentFileListSurvivesSaveAndLoad()
        {
            // Under the current user's registry; the tree is deleted after loading, and false
            // means no throw if it is gone.
            string path = "Software\\DrasaLin\\BrareDor\\Tests";
            RecentFileList list = new RecentFileList();
            list.RegPath = path;
            list.AddFile("a.smwp");
            list.AddFile("b.smwp");
            list.AddFile("c.smwp");
            list.SaveList();
            // The second save must drop a.smwp from what was stored.
            list.RemoveFile("a.smwp");
            list.SaveList();

            RecentFileList loaded = new RecentFileList();
            loaded.RegPath = path;
            loaded.LoadList();
            Registry.CurrentUser.DeleteSubKeyTree(path, false);
            ToolStripMenuItem menu = new ToolStripMenuItem();
            loaded.UpdateMenu(menu, null);
            Assert.Equal(2, menu.DropDownItems.Count);
            // Newest first.
            Assert.Equal("c.smwp", loaded.GetFile(0));
            Assert.Equal("b.smwp", loaded.GetFile(1));
        }

        [Fact]
        public void StandardsLookups()
        {
            ListView countries = new ListView();
            Standards.InitializeISO3166ListView(countries);
            Assert.Equal("ES", Standards.GetISO3166Value("SPAIN (ES)"));
            // The code's index selects the row in the list view; an unknown code gives -1.
            Assert.Equal("SPAIN (ES)", countries.Items[Standards.GetISO3166ValueIndex("ES")].Text);
            Assert.Equal(-1, Standards.GetISO3166ValueIndex("XX"));

            ComboBox languages = new ComboBox();
            Standards.InitializeISO6392Combo(languages);
            Assert.Contains("English (eng)", languages.Items.Cast<string>());
            Assert.Equal("eng", Standards.GetISO369Value("English (eng)"));
            // Both the display form and the bare code give the code.
            Assert.Equal("eng", Standards.GetISO369Value("eng"));
        }
    }
}
