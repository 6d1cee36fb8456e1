using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using BELVOVEX.NET;
using Microsoft.Win32;
using Xunit;

namespace BrareDor.Tests
{
    /// <summary>
    /// The constructor and Dispose run around every test. Each test therefore starts and ends with
    /// no stored key and with the proxy restored.
    /// </summary>
    public class RegistrationTests : IDisposable
    {
        private readonly LicenceServerStandIn m_Server = new LicenceServerStandIn();
        /// <summary>
        /// The default proxy is process-wide, so it is saved here and put back in Dispose.
        /// </summary>
        private readonly IWebProxy m_OldProxy = WebRequest.DefaultWebProxy;
        private int m_MessageBoxes;

        public RegistrationTests()
        {
            LangDic.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language.lngp");
            LangDic.LanguageExt = "en";
            // Every request of the program goes to the stand-in on this machine.
            WebRequest.DefaultWebProxy = new WebProxy(m_Server.Address);
            ClearStoredKey();
        }

        public void Dispose()
        {
            WebRequest.DefaultWebProxy = m_OldProxy;
            m_Server.Dispose();
            ClearStoredKey();
        }

        private static void ClearStoredKey()
        {
            // CreateSubKey opens the key, creating it if missing, so no existence check is needed.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Globals.RootRegKey))
            {
                // With false, a missing value raises no exception.
                key.DeleteValue("RegKey", false);
            }
        }

        /// <summary>
        /// Runs a modal job while a timer acts on the forms it opens: message boxes are counted and
        /// closed, the others go to act (once each), which closes them when it returns true.
        /// </summary>
        private void RunModal(Action job, Func<Form, bool> act)
        {
            // Holds the forms already handed to act, so a form that stays open across ticks is
            // acted on only once.
            var done = new System.Collections.Generic.HashSet<Form>();
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += delegate
            {
                // ToList copies the open forms, because closing one changes Application.OpenForms
                // during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Message boxes are recognised by type name and are closed unanswered.
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        m_MessageBoxes++;
                        form.Close();
                    }
                    else if (form.Visible && done.Add(form))
                    {
                        // act runs from the message queue after this tick, so a click that opens
                        // another modal form does not run inside the tick handler.
                        form.BeginInvoke((Action)delegate { if (act(form)) form.Close(); });
                    }
                }
            };
            timer.Start();
            try
            {
                job();
            }
            finally
            {
                // Disposing stops the timer whether job returns or throws.
                timer.Dispose();
            }
        }

        private static void Click(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }

        [Fact]
        public void RegistrationIsRefusedByTheLicenceServerStandIn()
        {
            Assert.False(Protection.Registered);
            RunModal(() => RegisterForm.ShowForm(null), form =>
            {
                if (!(form is RegisterForm)) return false;
                form.Controls.Find("textBoxRegKey", true)[0].Text = "ABCDE-12345-FGHIJ-67890";
                Click(form, "buttonRegister");
                return true;
            });
            // One request reaches the server and one message box reports the refusal. No key is
            // kept.
            Assert.Equal(1, m_Server.Requests);
            Assert.Equal(1, m_MessageBoxes);
            Assert.False(Protection.Registered);
            Assert.Equal("", Protection.RegKey);
        }

        [Fact]
        public void MadeUpKeyStoredAsIfRegisteredIsRefused()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Globals.RootRegKey))
            {
                // The key is written straight to the registry, skipping registration. It must
                // still not count as registered, and RegKey must read as "".
                key.SetValue("RegKey", "ABCDE-12345-FGHIJ-67890");
            }
            Assert.False(Protection.Registered);
            Assert.Equal("", Protection.RegKey);
        }

        [Fact]
        public void AboutShowsVersionSystemIdAndNotRegistered()
        {
            string[] shown = null;
            using (AboutForm about = new AboutForm())
            {
                RunModal(() => about.ShowDialog(), form =>
                {
                    shown = new[] { "labelAboutVersion", "labelIDKey", "labelRegisterKey" }.Select(name => form.Controls.Find(name, true)[0].Text).ToArray();
                    return true;
                });
            }
            Assert.Equal(new[] { "Ver. " + Globals.Version, Protection.SystemID, "Not registered" }, shown);
        }

        [Fact]
        public void BugReportSendPostsVersionAndExceptionText()
        {
            BugReportForm report = new BugReportForm();
            // act returns false, so RunModal never closes the report form itself.
            RunModal(() => report.OnThreadException(null, new ThreadExceptionEventArgs(new InvalidOperationException("crash in test"))), form =>
            {
                if (form is BugReportForm) Click(form, "buttonSendReport");
                return false;
            });
            Assert.Equal(1, m_Server.Requests);
            // The body begins with the version field. The exception text follows as the "error"
            // field.
            Assert.StartsWith("ver=" + Globals.Version + "&", m_Server.LastBody);
            Assert.Contains("error=System.InvalidOperationException: crash in test", m_Server.LastBody);
            // The stand-in refused the post: that is reported.
            Assert.Equal(1, m_MessageBoxes);
        }

        [Fact]
        public void DoShellCommandOfMissingProgramReportsIt()
        {
            // No other form is expected. Only the message box that reports the missing program is
            // counted.
            RunModal(() => Globals.DoShellCommand(Globals.GetPath("NoSuchProgram.exe")), form => false);
            Assert.Equal(1, m_MessageBoxes);
        }
    }
}
