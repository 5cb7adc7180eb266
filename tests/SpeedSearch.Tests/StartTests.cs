/*
 * Runs the program's entry point twice under an empty temporary config home, reading and closing
 * the visible main window from an Application.Idle handler, and checks its caption, selected index
 * and data file after each start.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SpeedSearch.Forms;
using Xunit;

namespace SpeedSearch.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Program.Main as the start command runs it, on a first start and again after it.
        /// </summary>
        [Fact]
        public void StartOpensTheMainWindowOnAFirstStartAndAfterIt()
        {
            var home = Path.Combine(Path.GetTempPath(), "speedsearch-tests", Guid.NewGuid().ToString("N"));
            // Pointing XDG_CONFIG_HOME at a new temporary folder gives the first start no existing
            // data, and the assertions expect Config.dat under it.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            var dataFile = Path.Combine(home, "SpeedSearch", "Data", "Config.dat");
            try
            {
                // Start 1 finds no data file, and start 2 finds the one start 1 wrote.
                for (int start = 1; start <= 2; start++)
                {
                    string caption = null, index = null;
                    // Idle fires on the UI thread while its queue is empty, so the window can be
                    // read and closed during Main's own run.
                    EventHandler idle = (s, e) =>
                    {
                        var form = Application.OpenForms.OfType<FormMain>().FirstOrDefault(f => f.Visible);
                        if (form != null)
                        {
                            caption = form.Text;
                            index = TestEnv.Find<ComboBox>(form, "cboIndexes").Text;
                            form.Close();
                        }
                    };
                    Application.Idle += idle;
                    TestEnv.Ui(() => typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
                    Application.Idle -= idle;

                    Assert.Equal("SpeedSearch", caption);
                    Assert.Equal("Padrão", index);
                    Assert.True(File.Exists(dataFile));
                    Assert.Equal(dataFile, Program.DataFile);
                }
            }
            finally
            {
                // Reset even when an assertion throws, so later tests do not inherit this
                // temporary folder.
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);
            }
        }
    }
}
