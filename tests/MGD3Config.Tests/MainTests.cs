/*
 * Drives the launcher's Main form end to end in a freshly built game folder under the temp
 * directory, with the launcher's HKCU registry key deleted before and after each test. Helpers
 * find controls by name, read values back from the ini's Options section and from the registry,
 * and answer modal dialogs from a timer so that blocking calls can return. Parallel test runs are
 * turned off because every test changes the process's current directory and shares one registry
 * key.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MGD3Config.Tests
{
    // The launcher's tasks, each run through the real Main form in a temporary game folder
    public class MainTests : IDisposable
    {
        /// <summary>
        /// REGKEY is relative to HKCU for the RegistryKey calls, while REGPATH carries the root
        /// name that the static Registry.GetValue and SetValue methods need.
        /// </summary>
        private const String REGKEY = @"Software\Belneto\Mungyodance 3";
        private const String REGPATH = @"HKEY_CURRENT_USER\" + REGKEY;
        /// <summary>
        /// Captured when each test's instance is built, so Dispose can put the process back where
        /// it started.
        /// </summary>
        private String startDirectory = Environment.CurrentDirectory;
        private String folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        // Lay out the game folder: an ini file and a game.exe that leaves a file named started
        public MainTests()
        {
            Directory.CreateDirectory(Path.Combine(folder, "Data"));
            Directory.CreateDirectory(Path.Combine(folder, "Program"));
            // From here on, the form and the relative paths below all resolve inside the temporary
            // folder.
            Environment.CurrentDirectory = folder;
            // These values are what the first-start test expects to see copied: offset 0.01,
            // windowed, videos off, OpenGL listed first.
            File.WriteAllText("Data/Mungyodance.ini", "[Options]\r\nGlobalOffsetSeconds=0.01\r\nWindowed=1\r\nBackgroundMode=0\r\nVideoRenderers=opengl,d3d\r\n");
            // A shell script written under the exe's name; once chmod makes it executable, running
            // it creates a file named started in the working directory.
            File.WriteAllText("Program/game.exe", "#!/bin/sh\ntouch started\n");
            Process.Start("chmod", "+x Program/game.exe").WaitForExit();
            // With false, a missing key throws nothing, and each test starts with no LauncherRun
            // value.
            Registry.CurrentUser.DeleteSubKeyTree(REGKEY, false);
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = startDirectory;
            Directory.Delete(folder, true);
            Registry.CurrentUser.DeleteSubKeyTree(REGKEY, false);
        }

        /// <summary>
        /// Show, unlike ShowDialog, returns at once, so the test can read and click controls
        /// directly.
        /// </summary>
        private static Main Open()
        {
            Main form = new Main();
            form.Show();
            return form;
        }

        private static T Find<T>(Form form, String name) where T : Control
        {
            // Searches nested controls as well and takes the first match; an unknown name throws
            // because the result array is empty.
            return (T)form.Controls.Find(name, true)[0];
        }

        private static String Ini(String key)
        {
            // A new IniFile rereads the file on every call, so the value shown is whatever the
            // form last wrote.
            return new Ini.IniFile("Data/Mungyodance.ini").IniReadValue("Options", key);
        }

        private static String Reg(String name)
        {
            // Convert.ToString turns null into an empty string, so a missing value compares as
            // empty.
            return Convert.ToString(Registry.GetValue(REGPATH, name, null));
        }

        // Run the action, answering each modal dialog it opens in turn; gives their messages
        private static List<String> Answer(Action action, params DialogResult[] answers)
        {
            List<String> messages = new List<String>();
            // A Windows Forms timer ticks on the UI thread, so it still fires inside the modal
            // dialog's message loop while action() is blocked.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 20;
            timer.Tick += delegate
            {
                Form dialog = null;
                foreach (Form open in Application.OpenForms)
                    if (open.Modal && open.Visible)
                        dialog = open;
                // Once every answer is used, later dialogs are left alone; a tick with no dialog
                // open does nothing.
                if (dialog == null || messages.Count == answers.Length)
                    return;
                // Mono's message box keeps its text in msgbox_text
                FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                messages.Add(dialog is ErrorDialog ? ((ErrorDialog)dialog).ErrorMessage : (String)text.GetValue(dialog));
                // Setting DialogResult on a modal form closes it and makes ShowDialog return that
                // value.
                dialog.DialogResult = answers[messages.Count - 1];
            };
            timer.Start();
            action();
            // Stops the ticks, so this timer cannot answer dialogs opened by later code.
            timer.Dispose();
            return messages;
        }

        [Fact]
        public void FirstStartPicksRendererByOSAndCopiesIniToRegistry()
        {
            Main form = Open();
            // On Windows major version 6 the form is expected to choose Direct3D, and OpenGL
            // anywhere else.
            bool vista = Environment.OSVersion.Version.Major == 6;
            Assert.Equal(vista, Find<RadioButton>(form, "rbD3D").Checked);
            Assert.Equal(vista ? "d3d,opengl" : "opengl,d3d", Ini("VideoRenderers"));
            // LauncherRun set to 1 is how later starts tell that the first start has already
            // happened.
            Assert.Equal("1", Reg("LauncherRun"));
            Assert.Equal("0.01", Find<TextBox>(form, "tbOffset").Text);
            Assert.True(Find<RadioButton>(form, "rbWindowed").Checked);
            Assert.True(Find<RadioButton>(form, "rbVideosOff").Checked);
            // The registry keeps a single renderer short name, d3d or ogl, while the ini keeps the
            // ordered list.
            Assert.Equal(new String[] { "0.01", "1", "0", vista ? "d3d" : "ogl" },
                new String[] { Reg("GlobalOffsetSeconds"), Reg("Windowed"), Reg("BackgroundMode"), Reg("VideoRenderers") });
            // The version label must be v followed by exactly three characters.
            Assert.Matches("^v...$", Find<Label>(form, "lblVersion").Text);
            form.Close();
        }

        [Fact]
        public void LaterStartTakesRegistryOverIni()
        {
            // With LauncherRun already set, registry values win over the ini's.
            Registry.SetValue(REGPATH, "LauncherRun", 1);
            Registry.SetValue(REGPATH, "Windowed", "0");
            Registry.SetValue(REGPATH, "BackgroundMode", "2");
            Registry.SetValue(REGPATH, "VideoRenderers", "d3d");
            Main form = Open();
            Assert.True(Find<RadioButton>(form, "rbD3D").Checked);
            Assert.Equal("d3d,opengl", Ini("VideoRenderers"));
            Assert.Equal("0.01", Find<TextBox>(form, "tbOffset").Text); // missing in the registry: from the ini
            Assert.True(Find<RadioButton>(form, "rbFullscreen").Checked);
            // BackgroundMode 2 maps to videos on, and 0 to videos off.
            Assert.True(Find<RadioButton>(form, "rbVideosOn").Checked);
            form.Close();

            Registry.SetValue(REGPATH, "VideoRenderers", "ogl");
            form = Open();
            Assert.True(Find<RadioButton>(form, "rbOGL").Checked);
            Assert.Equal("opengl,d3d", Ini("VideoRenderers"));
            form.Close();

            // Something odd in the registry: the ini decides
            Registry.SetValue(REGPATH, "VideoRenderers", "odd");
            new Ini.IniFile("Data/Mungyodance.ini").IniWriteValue("Options", "VideoRenderers", "d3d,opengl");
            form = Open();
            Assert.True(Find<RadioButton>(form, "rbD3D").Checked);
            // The registry is rewritten from the ini's choice, so the odd value is gone.
            Assert.Equal("d3d", Reg("VideoRenderers"));
            form.Close();
        }

        [Fact]
        public void MissingFilesAreNamed()
        {
            File.Delete("Program/game.exe");
            // The missing-files dialog opens while the form is only built and disposed, with no
            // Show at all.
            List<String> messages = Answer(delegate { new Main().Dispose(); }, DialogResult.OK);
            Assert.Contains("game.exe could not be found!", messages[0]);
            // Only files that are actually missing are named.
            Assert.DoesNotContain("Mungyodance.ini", messages[0]);

            File.Delete("Data/Mungyodance.ini");
            messages = Answer(delegate { new Main().Dispose(); }, DialogResult.OK);
            Assert.Contains("Mungyodance.ini could not be found!", messages[0]);
            Assert.Contains("game.exe could not be found!", messages[0]);
        }

        [Fact]
        public void OffsetMovesByArcadeStep()
        {
            // A comma-decimal locale still reads and writes the ini's dot-decimal offset
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // German formatting uses a comma decimal separator, so any culture-bound parse or
            // format would break the dot-decimal values checked here.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Main form = Open();
            TextBox offset = Find<TextBox>(form, "tbOffset");
            // One up step adds 0.0025: 0.01 becomes 0.0125 in the box, the ini and the registry
            // alike.
            Find<Button>(form, "btnUpOffset").PerformClick();
            Assert.Equal(new String[] { "0.0125", "0.0125", "0.0125" }, new String[] { offset.Text, Ini("GlobalOffsetSeconds"), Reg("GlobalOffsetSeconds") });
            Find<Button>(form, "btnDownOffset").PerformClick();
            // Two down steps give 0.0125 - 0.005 = 0.0075.
            Find<Button>(form, "btnDownOffset").PerformClick();
            Assert.Equal(new String[] { "0.0075", "0.0075", "0.0075" }, new String[] { offset.Text, Ini("GlobalOffsetSeconds"), Reg("GlobalOffsetSeconds") });

            // An empty box counts as zero, so one down step gives -0.0025 and one up step gives
            // 0.0025.
            offset.Text = String.Empty;
            Find<Button>(form, "btnDownOffset").PerformClick();
            Assert.Equal("-0.0025", Ini("GlobalOffsetSeconds"));
            offset.Text = String.Empty;
            Find<Button>(form, "btnUpOffset").PerformClick();
            Assert.Equal("0.0025", Ini("GlobalOffsetSeconds"));
            // Puts the thread's culture back for the tests that follow.
            Thread.CurrentThread.CurrentCulture = culture;
            form.Close();
        }

        // Full screen, background videos and video renderer: each choice sets its key in the ini and the registry
        [Theory]
        [InlineData("Windowed", "rbFullscreen", "0", "0", "rbWindowed", "1", "1")]
        [InlineData("BackgroundMode", "rbVideosOn", "2", "2", "rbVideosOff", "0", "0")]
        [InlineData("VideoRenderers", "rbOGL", "opengl,d3d", "ogl", "rbD3D", "d3d,opengl", "d3d")]
        public void OptionSetsIniAndRegistry(String key, String first, String firstIni, String firstReg, String second, String secondIni, String secondReg)
        {
            Main form = Open();
            // Setting Checked in code must write the key just as a click would.
            Find<RadioButton>(form, first).Checked = true;
            Assert.Equal(new String[] { firstIni, firstReg }, new String[] { Ini(key), Reg(key) });
            // The opposite choice checks that each option writes both places in either direction.
            Find<RadioButton>(form, second).Checked = true;
            Assert.Equal(new String[] { secondIni, secondReg }, new String[] { Ini(key), Reg(key) });
            form.Close();
        }

        [Fact]
        public void StartGameRunsGameAndCloses()
        {
            Main form = Open();
            Find<Button>(form, "btnStartGame").PerformClick();
            // The script runs as a separate process, so the test polls up to 100 times at 100 ms,
            // about ten seconds, for the started file.
            for (int i = 0; i < 100 && File.Exists("started") == false; i++)
                Thread.Sleep(100);
            Assert.True(File.Exists("started"));
            // A successful launch closes and disposes the launcher.
            Assert.True(form.IsDisposed);

            // game.exe gone after the window opened
            form = Open();
            // Deleted after the form opened, so the startup check passes and only the launch
            // itself fails.
            File.Delete("Program/game.exe");
            List<String> messages = Answer(Find<Button>(form, "btnStartGame").PerformClick, DialogResult.OK);
            Assert.Contains("Error launching Mungyodance 3!", messages[0]);
            // The launch error reports, for each required file, whether it exists.
            Assert.Contains("./Data/Mungyodance.ini DOES exist!", messages[0]);
            Assert.Contains("./Program/game.exe DOES NOT exist!", messages[0]);
            // After a failed launch the window stays open.
            Assert.True(form.Visible);
            form.Close();
        }

        [Fact]
        public void ClearRecordsAfterSevenYes()
        {
            // Creating the folder gives the clear button saved records to delete.
            Directory.CreateDirectory("Data/MachineProfile");
            Main form = Open();
            Button clear = Find<Button>(form, "btnClearMachineProfile");
            // Seven Yes confirmations and then OK for the closing notice: eight answers in all.
            DialogResult[] yes = { DialogResult.Yes, DialogResult.Yes, DialogResult.Yes, DialogResult.Yes, DialogResult.Yes, DialogResult.Yes, DialogResult.Yes, DialogResult.OK };
            DialogResult[] lastNo = (DialogResult[])yes.Clone();
            // A No at the seventh prompt cancels, so only seven dialogs appear and the folder
            // survives.
            lastNo[6] = DialogResult.No;
            Assert.Equal(7, Answer(clear.PerformClick, lastNo).Count);
            Assert.True(Directory.Exists("Data/MachineProfile"));

            Assert.Equal("RECORDS DELETED HAVE FUN", Answer(clear.PerformClick, yes)[7]);
            Assert.False(Directory.Exists("Data/MachineProfile"));

            // With the folder already gone, the seven confirmations still come first and the
            // eighth message reports that nothing was found.
            Assert.StartsWith("No saved data found.", Answer(clear.PerformClick, yes)[7]);
            form.Close();
        }

        [Fact]
        public void ExitCloses()
        {
            Main form = Open();
            Find<Button>(form, "btnExit").PerformClick();
            // Exit closes the form, which disposes it.
            Assert.True(form.IsDisposed);
        }
    }
}
