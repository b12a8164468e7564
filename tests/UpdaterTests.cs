/*
 * Exercises syviRenUpdater and UpdateRegistry. It runs an update check against a local HTTP server
 * that offers no newer version. It checks the save and load round trip of the updater's settings
 * file, including the fallback for broken or missing files. It also reads and writes the registry
 * values used while updating. The update check runs on a real message loop, so any dialog it opens
 * can be caught and closed.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using syviRen.Updater;
using Xunit;

namespace elteNo.Tests
{
    public class UpdaterTests
    {
        [Fact]
        public void CheckForUpdatesWithNoNewerVersionShowsNothingAndEnablesTheCheckAgain()
        {
            // Binding to port 0 lets the system pick a free port. The listener is stopped at once
            // so that HttpListener can take that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string urlBase = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            syviRenUpdater updater = new syviRenUpdater { UpdateURLBase = urlBase };
            string xml = Path.GetTempFileName();
            Assert.True(updater.SaveToFile(xml));   // the server's file names the running version
            byte[] served = File.ReadAllBytes(xml);
            File.Delete(xml);
            int xmlRequests = 0, otherRequests = 0;
            using (HttpListener server = new HttpListener())
            {
                server.Prefixes.Add(urlBase);
                server.Start();
                // Serves requests until the listener is closed at the end of the using block. The
                // GetContext exception that ends the loop is swallowed, and the thread is a
                // background thread, so it does not keep the process alive.
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            HttpListenerContext c = server.GetContext();
                            // Only the install XML is served. Any other path is counted as
                            // unexpected and gets a 404.
                            if (c.Request.Url.AbsolutePath == "/elteNoInstall.xml") { xmlRequests++; c.Response.OutputStream.Write(served, 0, served.Length); }
                            else { otherRequests++; c.Response.StatusCode = 404; }
                            c.Response.Close();
                        }
                    }
                    catch (Exception) { }
                }) { IsBackground = true }.Start();

                bool startedDisabled = true;
                string dialogs = string.Empty;
                using (Form host = new Form())
                {
                    System.Windows.Forms.Timer watch = new System.Windows.Forms.Timer { Interval = 100 };
                    DateTime end = DateTime.Now.AddSeconds(20);
                    // The check starts once the form is shown. Reading CheckForUpdatesEnabled
                    // right after the call shows that the check has disabled itself while it runs.
                    host.Shown += (s, e) => { updater.CheckForUpdates(); startedDisabled = !updater.CheckForUpdatesEnabled; watch.Start(); };
                    watch.Tick += (s, e) =>
                    {
                        // Every 100 ms, any open form other than the host is taken to be a dialog
                        // from the updater: its title is recorded and the form is closed.
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != host).ToList()) { dialogs += f.Text + ";"; f.Close(); }
                        // The loop ends when the check enables itself again or after 20 s,
                        // whichever comes first.
                        if (updater.CheckForUpdatesEnabled || DateTime.Now > end) { watch.Stop(); host.Close(); }
                    };
                    Application.Run(host);
                }
                Assert.True(startedDisabled);
                Assert.True(updater.CheckForUpdatesEnabled);
                Assert.Equal(string.Empty, dialogs);
                // Exactly one request for the XML and none for any other path.
                Assert.Equal(1, xmlRequests);
                Assert.Equal(0, otherRequests);
            }
        }

        [Fact]
        public void LoadFromFileGivesBackWhatSaveToFileWroteAndANewUpdaterForABrokenOrMissingFile()
        {
            string file = Path.GetTempFileName();
            try
            {
                syviRenUpdater saved = new syviRenUpdater { ApplicationName = "elteNo under test", UpdateURLBase = "http://127.0.0.1:8000/" };
                Assert.True(saved.SaveToFile(file));
                // Changed after saving, to show that LoadFromFile reads the file and not the
                // object.
                saved.UpdateURLBase = "http://127.0.0.1:9000/";
                syviRenUpdater loaded = syviRenUpdater.LoadFromFile(file);
                Assert.Equal("elteNo under test", loaded.ApplicationName);
                Assert.Equal("http://127.0.0.1:8000/", loaded.UpdateURLBase);
                // The installer URL is the base URL followed by elteNoInstall.exe.
                Assert.Equal("http://127.0.0.1:8000/elteNoInstall.exe", loaded.UpdateURLExe);

                // Truncated XML makes loading fall back to a new updater with its default
                // application name, just as a file that no longer exists does.
                File.WriteAllText(file, "<?xml version=\"1.0\"?><syviRenUpdater><ApplicationName>broken</ApplicationName><UpdateExe>");
                Assert.Equal("syviRen Video Converter", syviRenUpdater.LoadFromFile(file).ApplicationName);
                File.Delete(file);
                Assert.Equal("syviRen Video Converter", syviRenUpdater.LoadFromFile(file).ApplicationName);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void UpdateRegistryKeepsTheTempFileNameDeletesThatFileAndReadsTheKey()
        {
            // Mono keeps HKEY_CURRENT_USER in $HOME/.mono/registry and reads HOME once at start:
            // the runner is started with HOME at a temporary folder (.ci/run), so the user's registry stays untouched.
            string home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            Assert.True(home.StartsWith(Path.GetTempPath()), "run the tests with HOME at a temporary folder, not " + home);
            // keyRoot is a full path that starts with HKEY_CURRENT_USER\. The prefix is cut off so
            // the key can be deleted under Registry.CurrentUser.
            string subKey = UpdateRegistry.keyRoot.Substring(@"HKEY_CURRENT_USER\".Length);
            string file = Path.GetTempFileName();
            try
            {
                // Starts from no key at all. Passing false means a missing key is not an error.
                Registry.CurrentUser.DeleteSubKeyTree(subKey, false);
                Assert.Equal(string.Empty, UpdateRegistry.RegisterKeyGet());
                Assert.True(UpdateRegistry.UpdateTempFileNameSet(file));
                Assert.Equal(file, UpdateRegistry.UpdateTempFileNameGet());
                // Storing the temporary file name leaves the register key empty; only the
                // UpdateTempKey value fills it.
                Assert.Equal(string.Empty, UpdateRegistry.RegisterKeyGet());
                Registry.SetValue(UpdateRegistry.keyRoot, "UpdateTempKey", "key under test");
                Assert.Equal("key under test", UpdateRegistry.RegisterKeyGet());
                // Deleting through UpdateRegistry removes the file whose name was stored.
                Assert.True(UpdateRegistry.UpdateTempFileNameDelete());
                Assert.False(File.Exists(file));
            }
            finally
            {
                // The file and the key are removed even if an assertion failed.
                File.Delete(file);
                Registry.CurrentUser.DeleteSubKeyTree(subKey, false);
            }
        }
    }
}
