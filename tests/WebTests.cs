/*
 * Runs the web update dialog, page downloads and translation against a local HTTP server that an
 * xUnit class fixture starts once for the class. WebStandIn launches a Python script, reads the
 * port from the script's first output line, and makes that address the default web proxy, so
 * requests to any host reach the server. Dispose restores the previous proxy and kills the
 * process. The update facts schedule a handler that reads the frmWebUpdate window once its modal
 * loop shows it, then presses a button to end that loop.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using selnoMex;
using selnoMex.WebUpdate;
using Xunit;

namespace Tests
{
    // Starts the stand-in web server (stubs/web_standin.py) on a free port and routes every web
    // request through it as the proxy, so Translate's fixed public host is answered there.
    public class WebStandIn : IDisposable
    {
        public readonly string BaseURL;
        readonly Process server;
        readonly IWebProxy oldProxy = WebRequest.DefaultWebProxy;

        public WebStandIn()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // BaseDirectory ends with a slash, which is trimmed so that GetDirectoryName moves up
            // one folder instead of returning the same one.
            while (!File.Exists(Path.Combine(dir, "stubs", "web_standin.py")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            // The arguments are the script path, port 0, so the system picks a free port, and the
            // path of StubSetup.exe beside the test binaries.
            server = Process.Start(new ProcessStartInfo("python3",
                "\"" + Path.Combine(dir, "stubs", "web_standin.py") + "\" 0 \"" +
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StubSetup.exe") + "\"")
                { UseShellExecute = false, RedirectStandardOutput = true });
            // ReadLine blocks until the server prints its first line, whose second space-separated
            // word must be the port.
            BaseURL = "http://127.0.0.1:" + server.StandardOutput.ReadLine().Split(' ')[1] + "/";
            // This is the process-wide default, so every WebRequest in the run goes through the
            // server until Dispose puts the old proxy back.
            WebRequest.DefaultWebProxy = new WebProxy(BaseURL);
        }

        public void Dispose()
        {
            WebRequest.DefaultWebProxy = oldProxy;
            server.Kill();
        }
    }

    public class WebTests : IClassFixture<WebStandIn>
    {
        readonly WebStandIn web;
        public WebTests(WebStandIn web) { this.web = web; }

        // Runs act on the update window once the modal loop on this thread shows it.
        static void WhenShown(Action<Form> act)
        {
            int thread = Thread.CurrentThread.ManagedThreadId;
            EventHandler idle = null;
            // Application.Idle fires on every thread that runs a message loop, so other threads
            // are ignored. The handler unsubscribes before acting so that it runs only once.
            idle = (s, e) => {
                if (Thread.CurrentThread.ManagedThreadId != thread) return;
                Form form = Application.OpenForms.OfType<frmWebUpdate>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                Application.Idle -= idle;
                act(form);
            };
            Application.Idle += idle;
        }

        static Control Find(Form form, string name) { return form.Controls.Find(name, true)[0]; }

        sytarexWebUpdate Updater(string version)
        {
            // "/S /quiet" are the arguments expected to reach the downloaded setup program, as the
            // record file later shows.
            return new sytarexWebUpdate("selnoMex", version, web.BaseURL + "update.xml", "/S /quiet", sytarexWebUpdate.UpdateCompareLevel.Patch);
        }

        [Fact]
        public void NewerVersionShowsNotesAndStartsDownloadedSetup()
        {
            string dir = Path.Combine(Path.GetTempPath(), "setup-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // SETUP_RECORD_DIR tells the setup program where to write setup.txt.
            Environment.SetEnvironmentVariable("SETUP_RECORD_DIR", dir);
            string status = null, notes = null;
            // Registered before CheckForUpdate, because that call shows the dialog modally and
            // returns only after this handler presses a button.
            WhenShown(f => {
                status = Find(f, "lblStatus").Text;
                notes = Find(f, "txtNotes").Text;
                ((Button)Find(f, "btnDownload")).PerformClick();
            });

            // The installed 2.0.0 is older than the offered 2.1.0, so CheckForUpdate returns true.
            Assert.True(Updater("2.0.0").CheckForUpdate());
            Assert.Equal("An update is available.", status);
            Assert.Contains("Version 2.1.0 - 2026-12-01", notes);
            Assert.Contains("  - Faster drawing", notes);
            // The notes list only releases newer than the installed version, so the note of the
            // 2.0.0 release is left out.
            Assert.DoesNotContain("First web release", notes);
            string record = Path.Combine(dir, "setup.txt");
            // Waits up to 200 × 100 ms, that is 20 seconds, for the setup process to write its
            // record.
            for (int i = 0; i < 200 && !File.Exists(record); i++) Thread.Sleep(100);
            Assert.Equal("ran /S /quiet\n", File.ReadAllText(record));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void SameVersionSaysNoneAvailable()
        {
            string status = null;
            bool download = true;
            WhenShown(f => {
                status = Find(f, "lblStatus").Text;
                download = Find(f, "btnDownload").Visible;
                ((Button)Find(f, "btnClose")).PerformClick();
            });

            // Equal versions give false and hide the Download button.
            Assert.False(Updater("2.1.0").CheckForUpdate());
            Assert.Equal("No updates are available.", status);
            Assert.False(download);
        }

        [Fact]
        public void ReleaseHistoryShowsEveryRelease()
        {
            string notes = null;
            WhenShown(f => {
                notes = Find(f, "txtNotes").Text;
                ((Button)Find(f, "btnClose")).PerformClick();
            });

            // Unlike CheckForUpdate, ShowReleaseHistory lists every release, including the one at
            // the installed version.
            Updater("2.1.0").ShowReleaseHistory();
            Assert.Contains("Faster drawing", notes);
            Assert.Contains("Version 2.0.0 - 2026-06-01", notes);
            Assert.Contains("First web release", notes);
        }

        // Issue 21, items 14 and 41: an update file that starts with an XML declaration.
        [Fact]
        public void UpdateFileWithDeclarationIsRead()
        {
            string file = Ui.TempFile("update.xml", "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<Update ProductName=\"selnoMex\" ProductVersion=\"2.1.0\">" +
                "<Release Version=\"2.1.0\"><Note>Faster drawing</Note></Release></Update>");
            // A local file path takes the place of the update URL here.
            sytarexWebUpdate updater = new sytarexWebUpdate("selnoMex", "2.1.0", file, "", sytarexWebUpdate.UpdateCompareLevel.Patch);
            string seen = null;
            // Answer catches any Form, so an error box shown in place of frmWebUpdate is recorded
            // as "error box" and still closed, and the test does not hang.
            Ui.Answer<Form>(f => { seen = f is frmWebUpdate ? Find(f, "lblStatus").Text : "error box"; f.Close(); });
            Assert.False(updater.CheckForUpdate());
            Assert.Equal("No updates are available.", seen);
            Ui.Answer<Form>(f => { seen = f is frmWebUpdate ? Find(f, "txtNotes").Text : "error box"; f.Close(); });
            updater.ShowReleaseHistory();
            Assert.Contains("Faster drawing", seen);
        }

        [Fact]
        public void DownloadedPageGivesTitleAndTags()
        {
            // DownloadURL returns the response body as a string, which the parsers then read.
            string page = sytarexWeb.DownloadURL(web.BaseURL + "page.html");
            Assert.Equal("Stand-in Page", sytarexWeb.Title(page));
            Assert.Equal(new[] { "<a href=\"one.html\">One</a>", "<a href=\"two.html\">Two</a>" }, sytarexWeb.GetTagsByName("a", page));
            // Issue 15, item 1: each download frees its connection, so a run of requests to one host all answer.
            for (int i = 0; i < 5; i++)
                Assert.Equal(page, sytarexWeb.DownloadURL(web.BaseURL + "page.html"));
        }

        [Fact]
        public void TranslateReturnsWhatTheTranslatorSent()
        {
            // The expected text is the server's reply, which contains the language pair and the
            // input.
            Assert.Equal("[en|de] Hello", sytarexWeb.Translate("Hello", sytarexWeb.LangPair.EnglishToGerman));
        }
    }
}
