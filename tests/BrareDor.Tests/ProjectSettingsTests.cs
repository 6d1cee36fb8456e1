using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BELVOVEX.NET;
using Xunit;

namespace BrareDor.Tests
{
    public class ProjectSettingsTests
    {
        /// <summary>
        /// The handlers and fields used below are private instance members of the form, so they are
        /// reached by reflection.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        // A standard project and the settings form, its column list filled as MainForm fills it.
        static ProjectSettingForm NewForm()
        {
            // The language file is looked up next to the test assembly, whatever the working
            // directory is.
            LangDic.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language.lngp");
            LangDic.LanguageExt = "en";
            SiteMap.Init(new ListView());
            SiteMap sitemap = new SiteMapFactory("sitemap", 0).InitSiteMap();
            ProjectSettingForm form = new ProjectSettingForm();
            // Starts at 1 because column 0 is not listed, so list item i - 1 stands for column i.
            for (int i = 1; i < sitemap.Columns.Count; i++)
                form.CheckedListBoxControl.Items.Add(sitemap.GetColumnName(i), sitemap.ColumnsStatistic[i]);
            form.DateTimeFormat = sitemap.DateTimeFormat;
            form.TimeZone = sitemap.TimeZone;
            return form;
        }

        static void Click(Form form, string handler)
        {
            // The form itself is passed as sender. A wrong handler name makes GetMethod return
            // null and Invoke throw NullReferenceException. An exception inside the handler
            // arrives wrapped in TargetInvocationException.
            form.GetType().GetMethod(handler, Private).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        static T Field<T>(Form form, string name)
        {
            // A wrong field name makes GetField return null and GetValue throw. A field of another
            // type fails the cast.
            return (T)form.GetType().GetField(name, Private).GetValue(form);
        }

        // Runs step on a UI timer, which ticks inside the modal loop the handler opens, until it
        // returns true.
        static System.Windows.Forms.Timer Answer(Func<bool> step)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            // Tries every 100 ms. A step that never returns true keeps firing until the caller's
            // using block disposes the timer.
            timer.Interval = 100;
            timer.Tick += delegate { if (step()) timer.Stop(); };
            timer.Start();
            return timer;
        }

        static StringCollection Strings(params string[] values)
        {
            StringCollection list = new StringCollection();
            list.AddRange(values);
            return list;
        }

        [Fact]
        public void OkCopiesSettingsIntoSitemapAndCancelRestoresThem()
        {
            ProjectSettingForm form = NewForm();
            string agent = "Mozilla/5.0 (compatible; Googlebot/2.1; +http://www.google.com/bot.html)";
            string zone = "(GMT+03:00) Moscow, St. Petersburg, Volgograd";
            form.SitemapFileName = "map";
            form.FTPServer = "ftp.example.com";
            form.FTPLogin = "user";
            form.FTPPassword = "secret";
            form.UseGZip = true;
            form.UrlsCount = 1000;
            form.DateTimeFormat = 1;
            form.TimeZone = zone;
            form.Frequency = 2;
            form.Priority = 0.3f;
            form.Exceptions = Strings("/private/");
            form.CrawlingDepth = 3;
            form.UserAgent = agent;
            form.ProcessingAttributes = new System.Collections.Generic.Dictionary<string, bool> { { "href", true }, { "src", true } };
            form.CheckedListBoxControl.SetItemChecked(0, false);

            Click(form, "OnClickOk");

            SiteMap sitemap = SiteMap.This;
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal("map", sitemap.SitemapFileName);
            Assert.Equal("ftp.example.com", sitemap.FTPServer);
            Assert.Equal("secret", sitemap.FTPPassword);
            Assert.True(sitemap.UseGZip);
            Assert.Equal(1000, sitemap.UrlsCount);
            Assert.Equal(1, sitemap.DateTimeFormat);
            Assert.Equal(zone, sitemap.TimeZone);
            // The offset written into the full format is the "+03:00" from the chosen zone name.
            Assert.Equal("yyyy-MM-dd'T'HH:mm+03:00", sitemap.DateTimeFullFormat);
            Assert.Equal(2, sitemap.Frequency);
            Assert.Equal(0.3f, sitemap.Priority);
            Assert.Equal(new[] { "/private/" }, sitemap.Exceptions.Cast<string>());
            Assert.Equal(3, sitemap.CrawlingDepth);
            Assert.Equal(agent, sitemap.UserAgent);
            Assert.True(sitemap.ProcessingAttributes["src"]);
            // The first listed column is column 1 (column 0, the URL, is not listed).
            Assert.Equal(new[] { true, false, true, true }, sitemap.ColumnsStatistic);

            // These edits come after OK. Cancel must undo all of them: typed text, a cleared list,
            // and both check states.
            form.SitemapFileName = "other";
            form.FTPServer = "";
            form.Exceptions = Strings();
            // The agent is typed into the box rather than set through the property, so Cancel has
            // to undo what a user would type.
            Field<ComboBox>(form, "comboBoxUserAgent").Text = "Custom agent";
            form.CheckedListBoxControl.SetItemChecked(0, true);
            form.CheckedListBoxControl.SetItemChecked(1, false);

            Click(form, "OnClickCancel");

            Assert.Equal(DialogResult.Cancel, form.DialogResult);
            Assert.Equal("map", sitemap.SitemapFileName);
            Assert.Equal("ftp.example.com", sitemap.FTPServer);
            Assert.Equal(agent, sitemap.UserAgent);
            Assert.Equal(new[] { true, false, true, true }, sitemap.ColumnsStatistic);
            // Cancel does more than leave the sitemap alone: it also puts the values accepted by
            // OK back into the form.
            Assert.Equal("map", form.SitemapFileName);
            Assert.Equal("ftp.example.com", form.FTPServer);
            Assert.Equal(new[] { "/private/" }, form.Exceptions.Cast<string>());
            Assert.Equal(agent, form.UserAgent);
            Assert.False(form.CheckedListBoxControl.GetItemChecked(0));
            Assert.True(form.CheckedListBoxControl.GetItemChecked(1));
        }

        [Fact]
        public void ReadyToUsePresetAddsItsExclusionsAndParametersOnce()
        {
            ProjectSettingForm form = NewForm();
            form.Exceptions = Strings("/search.php", "/mine/");
            form.RemoveParametrs = Strings("sid");
            ListView presets = Field<ListView>(form, "listViewReadyToUse");
            // Item 0 is the preset whose exclusions and parameters are asserted below.
            Assert.Equal("phpBB", presets.Items[0].Text);
            // The list keeps a selection once it has a window, as it has on screen.
            Assert.NotEqual(IntPtr.Zero, presets.Handle);
            presets.Items[0].Selected = true;

            using (Answer(delegate
            {
                // The confirmation box is the newest open form other than the settings form.
                // Setting its DialogResult ends its modal loop, answering Yes.
                Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != form);
                if (box == null)
                    return false;
                box.DialogResult = DialogResult.Yes;
                return true;
            }))
            {
                // Click returns only once the modal box has closed. Leaving the using block then
                // disposes the timer.
                Click(form, "OnClickReadyToUse");
            }

            // Existing entries keep their order and the preset's entries are appended.
            // "/search.php" and "sid" were already present, so they are not added again: 1 + 4
            // parameters gives 5.
            Assert.Equal(new[] { "/search.php", "/mine/", "/posting.php", "/memberlist.php", "/ucp.php",
                "/viewonline.php", "/faq.php", "/report.php" }, form.Exceptions.Cast<string>());
            Assert.Equal(new[] { "sid", "hilit", "sk", "sd", "st" }, form.RemoveParametrs.Cast<string>());
        }

        [Fact]
        public void RobotsTxtDisallowLinesBecomeExceptions()
        {
            // Port 0 lets the system pick a free port. The probe is stopped at once so
            // HttpListener can bind that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            HttpListener host = new HttpListener();
            // HttpListener prefixes must end with "/".
            host.Prefixes.Add("http://127.0.0.1:" + port + "/");
            host.Start();
            // Serves exactly one request, then the thread ends.
            Thread server = new Thread(delegate ()
            {
                HttpListenerContext context = host.GetContext();
                // Two Disallow paths, two empty Disallow lines and an Allow line. Only the
                // non-empty Disallow paths become exceptions, and "/tmp/" is already listed.
                byte[] body = Encoding.ASCII.GetBytes("User-agent: *\r\nDisallow: /tmp/\r\nDisallow: /private/\r\nDisallow:\r\nDisallow: \r\nAllow: /\r\n");
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            });
            server.Start();

            ProjectSettingForm form = NewForm();
            form.Exceptions = Strings("/tmp/");
            bool clicked = false;
            using (Answer(delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is ImportRobotsForm);
                // The dialog is filled and imported once. That tick returns false, and the next
                // tick returns true and stops the timer.
                if (dialog == null || clicked)
                    return clicked;
                dialog.Controls.Find("textBox", true)[0].Text = "http://127.0.0.1:" + port + "/robots.txt";
                ((Button)dialog.Controls.Find("buttonImport", true)[0]).PerformClick();
                clicked = true;
                return false;
            }))
            {
                Click(form, "OnClickImportFromRobotsTxt");
            }
            // Join waits at most 5000 ms, so a request that never arrives does not hang the test.
            server.Join(5000);
            host.Close();

            Assert.True(clicked);
            Assert.Equal(new[] { "/tmp/", "/private/" }, form.Exceptions.Cast<string>());
        }
    }
}
