using System;
using System.IO;
using System.Net;
using BELVOVEX.NET;
using Xunit;

namespace BrareDor.Tests
{
    public class OptionsTests
    {
        /// <summary>
        /// Deleted around each test, so Load and Save start from nothing.
        /// </summary>
        static readonly string SettingsFile = Globals.GetPath("settings.esdn");

        // The built Language.lngp holds English only: a second file adds "de" (no strings) after it.
        static void UseTwoLanguages()
        {
            LangDic.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language.lngp");
            LangDic.LanguageExt = "en";
            string file = Path.Combine(Path.GetTempPath(), "two-languages.lngp");
            using (BinaryWriter bw = new BinaryWriter(File.Create(file)))
            {
                // Written in the layout LangDic reads; both languages follow, each with zero
                // strings.
                bw.Write(1u); bw.Write(0u); bw.Write(2u); bw.Write(0u); bw.Write("Language.lngp");
                bw.Write("English"); bw.Write("en"); bw.Write(0u);
                bw.Write("Deutsch"); bw.Write("de"); bw.Write(0u);
            }
            // Pointed at only after the writer is closed, so the complete file is read.
            LangDic.FileName = file;
        }

        [Fact]
        public void OptionsConfirmedAreSavedAndLoadedBack()
        {
            UseTwoLanguages();
            File.Delete(SettingsFile);
            Settings.RootKey.Reset();
            using (OptionsForm form = new OptionsForm())
            {
                form.Show();
                form.checkBoxConfirmEditURLs.Checked = false;
                form.checkBoxShiftDelete.Checked = false;
                form.comboBoxLanguages.SelectedIndex = 1;
                // Only confirming the dialog saves its choices.
                form.AcceptButton.PerformClick();
            }
            Settings.Save();
            Settings.RootKey.Reset();
            // Put back to English, so "de" afterwards can only come from Load.
            LangDic.LanguageExt = "en";
            Settings.Load();
            File.Delete(SettingsFile);

            Assert.False(Settings.GetBool("CUE"));
            // CUD was not touched and keeps its default true.
            Assert.True(Settings.GetBool("CUD"));
            Assert.False(Settings.GetBool("CSD"));
            Assert.Equal("de", LangDic.LanguageExt);
            using (OptionsForm form = new OptionsForm())
            {
                Assert.False(form.checkBoxConfirmEditURLs.Checked);
                Assert.Equal(1, form.comboBoxLanguages.SelectedIndex);
            }
        }

        [Fact]
        public void FirstStartSelectsEnglishAndTheDialogsDefaults()
        {
            UseTwoLanguages();
            // Set to "de" first, so "en" after Load shows the first start chose English.
            LangDic.LanguageExt = "de";
            File.Delete(SettingsFile);
            Settings.RootKey.Reset();
            Settings.Load();
            Assert.Equal("en", LangDic.LanguageExt);
            // Creating the dialog alone writes its defaults.
            new OptionsForm().Dispose();
            Assert.True(Settings.GetBool("CUD"));
        }

        [Fact]
        public void ProxyOnIsTheDefaultProxyOffLeavesNone()
        {
            LangDic.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language.lngp");
            LangDic.LanguageExt = "en";
            Settings.RootKey.Reset();
            Settings.RootKey.SetBool("CUE", true);
            Settings.RootKey.SetBool("checkBoxUseProxy", true);
            Settings.RootKey.SetString("textBoxProxyAddress", "proxy.test");
            Settings.RootKey.SetString("textBoxProxyPort", "3128");
            using (OptionsForm form = new OptionsForm())
            {
                // Proxy() sets the process-wide WebRequest.DefaultWebProxy, not just this form's
                // state.
                form.Proxy();
                Assert.Equal(new Uri("http://proxy.test:3128/"), ((WebProxy)WebRequest.DefaultWebProxy).Address);
                form.checkBoxUseProxy.Checked = false;
                form.Proxy();
                // Off leaves no proxy at all (null), not an empty one.
                Assert.Null(WebRequest.DefaultWebProxy);
            }
        }
    }
}
