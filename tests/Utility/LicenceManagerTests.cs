/*
 * Tests a per-machine licence file that LicenceManager creates on first load and reads back on
 * later loads. xUnit builds a new instance for each test, so the constructor and Dispose give
 * every test its own temporary folder and licence file. The tests cover four things: demo uses
 * counting down and persisting across reloads; altered, foreign or malformed files being rewritten
 * as expired; an unwritable path yielding Invalid; and activation and date-expiry checks.
 * LoadAnswering builds the manager through Dialogs.Answer, so any message box shown during loading
 * is answered OK and counted.
 */
using System;
using System.IO;
using System.Windows.Forms;
using QuariRen.Utility.RPLicenceManager;
using Xunit;

namespace Tests.Utility
{
    public class LicenceManagerTests : IDisposable
    {
        /// <summary>
        /// A GUID-named folder keeps tests from sharing or inheriting a licence file.
        /// </summary>
        readonly string m_folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        readonly string m_path;

        public LicenceManagerTests()
        {
            // The folder must exist so the licence file can be written; UnwritableLicenceIsInvalid
            // relies on a subfolder that is never created.
            Directory.CreateDirectory(m_folder);
            m_path = Path.Combine(m_folder, "Plugin.txt");
        }

        public void Dispose()
        {
            Directory.Delete(m_folder, true);
        }

        /// <summary>
        /// The default of 4 demo uses is what NewMachineGetsADemoLicence expects back.
        /// </summary>
        LicenceManager Load(int demoUses = 4)
        {
            return new LicenceManager(m_path, "Plugin", "secret", demoUses);
        }

        LicenceManager LoadAnswering(out int dialogs)
        {
            LicenceManager manager = null;
            // Answer returns only the dialog count, so the constructed manager escapes through the
            // captured variable.
            dialogs = Dialogs.Answer(DialogResult.OK, () => manager = Load());
            return manager;
        }

        [Fact]
        public void NewMachineGetsADemoLicence()
        {
            var manager = Load();

            Assert.Equal(LicenceManager.LicenceState.Demo, manager.Current_LicenceState);
            Assert.Equal(4, manager.DemoUsesRemaining());
            Assert.True(File.Exists(m_path));
            Assert.Contains("4 demo uses remain", manager.LicenceText());
        }

        [Fact]
        public void DemoUsesCountDownToExpiryAndSurviveAReload()
        {
            var manager = Load(2);
            // With 2 demo uses, one decrement leaves 1, and a fresh load reading the same file
            // also reports 1.
            manager.DecrementUsesRemaining();

            var reloaded = Load(2);
            Assert.Equal(LicenceManager.LicenceState.Demo, reloaded.Current_LicenceState);
            Assert.Equal(1, reloaded.DemoUsesRemaining());

            // The second decrement reaches 0 and switches the state to DemoExpired; a further
            // decrement still reports 0, not -1.
            reloaded.DecrementUsesRemaining();
            Assert.Equal(LicenceManager.LicenceState.DemoExpired, reloaded.Current_LicenceState);
            reloaded.DecrementUsesRemaining();
            Assert.Equal(0, reloaded.DemoUsesRemaining());

            var expired = Load(2);
            Assert.Equal(LicenceManager.LicenceState.DemoExpired, expired.Current_LicenceState);
            Assert.Equal(0, expired.DemoUsesRemaining());
            Assert.Contains("maximum number of demo uses", expired.LicenceText());
        }

        [Fact]
        public void ChangedForeignOrMalformedFilesAreResetToInvalid()
        {
            Load();
            var lines = File.ReadAllLines(m_path);
            // Replacing the third line of a valid file makes the next load report ActivatedExpired
            // with one dialog, and the file gets a new third line.
            lines[2] = "0123456789ABCDEF0123456789ABCDEF";
            File.WriteAllLines(m_path, lines);
            int dialogs;
            var changed = LoadAnswering(out dialogs);
            Assert.Equal(LicenceManager.LicenceState.ActivatedExpired, changed.Current_LicenceState);
            Assert.Equal(1, dialogs);
            Assert.Contains("licence expired on", changed.LicenceText());
            Assert.NotEqual(lines[2], File.ReadAllLines(m_path)[2]);

            // A first line other than this machine's ID is treated the same way, and the rewritten
            // file starts with MachineID().
            File.WriteAllLines(m_path, new[] { "OTHERS", lines[1], lines[2], "False", "Demo" });
            var foreign = LoadAnswering(out dialogs);
            Assert.Equal(LicenceManager.LicenceState.ActivatedExpired, foreign.Current_LicenceState);
            Assert.Equal(foreign.MachineID(), File.ReadAllLines(m_path)[0]);

            // Free text that is not in the five-line layout is replaced by a five-line file.
            File.WriteAllText(m_path, "not a licence");
            var malformed = LoadAnswering(out dialogs);
            Assert.Equal(LicenceManager.LicenceState.ActivatedExpired, malformed.Current_LicenceState);
            Assert.Equal(5, File.ReadAllLines(m_path).Length);
        }

        [Fact]
        public void UnwritableLicenceIsInvalid()
        {
            // Construction happens inside Answer because the failure shows one message box while
            // the manager loads.
            int dialogs = Dialogs.Answer(DialogResult.OK, () =>
            {
                // The "missing" subfolder does not exist, so the file cannot be created;
                // DemoUsesRemaining then gives -1.
                var manager = new LicenceManager(Path.Combine(m_folder, "missing", "Plugin.txt"), "Plugin", "secret");
                Assert.Equal(LicenceManager.LicenceState.Invalid, manager.Current_LicenceState);
                Assert.Equal(-1, manager.DemoUsesRemaining());
                Assert.Contains("invalid licence", manager.LicenceText());
            });
            Assert.Equal(1, dialogs);
        }

        [Fact]
        public void WrongActivationCodeIsRefused()
        {
            var demo = Load();
            // A wrong code returns false and leaves the state unchanged, both for a demo and for
            // an expired licence.
            Assert.False(demo.ActivateLicence("WRONG1"));
            Assert.Equal(LicenceManager.LicenceState.Demo, demo.Current_LicenceState);

            File.WriteAllText(m_path, "not a licence");
            int dialogs;
            var invalid = LoadAnswering(out dialogs);
            Assert.False(invalid.ActivateLicence("WRONG1"));
            Assert.Equal(LicenceManager.LicenceState.ActivatedExpired, invalid.Current_LicenceState);
        }

        [Fact]
        public void ExpiredForPastFarFutureAndUnreadableDates()
        {
            var manager = Load();

            // With 12 as the limit, yesterday and a date 13 months ahead both count as expired, as
            // does text that is not a date, while 6 months ahead does not.
            Assert.True(manager.Expired(DateTime.Now.AddDays(-1).ToShortDateString(), 12));
            Assert.True(manager.Expired(DateTime.Now.AddMonths(13).ToShortDateString(), 12));
            Assert.True(manager.Expired("Demo", 12));
            Assert.False(manager.Expired(DateTime.Now.AddMonths(6).ToShortDateString(), 12));
        }
    }
}
