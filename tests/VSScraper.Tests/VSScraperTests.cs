/*
 * Drives the plug-in through its menu-item interface on one background UI thread, then checks
 * which windows it showed, what it wrote under Videos/ and whether any youtube-dl process is left
 * running. Each test starts in a fresh working folder with the default catalogue and two existing
 * PC videos. Run posts OnSelected to the UI thread. A 100 ms timer then hands the open forms to
 * the answer delegate, which records each dialog as a string and clicks or closes it. The delegate
 * signals the waiting test when the run is over, and the tests compare the recorded strings with
 * the dialogs they expect.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LaunchBox;
using Unbroken.LaunchBox.Plugins;
using Unbroken.LaunchBox.Plugins.Data;
using Vidsnap_Scraper.Resources;
using Xunit;

namespace VSScraper.Tests
{
    /// <summary>
    /// Runs the plug-in as LaunchBox does, with the youtube-dl stand-in beside it and a catalogue
    /// written for each test. The tests share the current folder and the plug-in's static settings,
    /// so they stay in one class and run one at a time.
    /// </summary>
    public class VSScraperTests
    {
        private static readonly string Site = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// The suffix of the not-found messages, compared in the last two tests.
        /// </summary>
        private static readonly string NotFound = Environment.NewLine + "Try increasing Duration Limit or changing Search Terms";

        public VSScraperTests()
        {
            // xUnit builds a new instance for each test, so every test gets its own GUID-named
            // temporary folder as the current folder, and relative Videos/ paths start empty.
            Directory.SetCurrentDirectory(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName);
            // The u-alyx entry lasts 4000 s, over the default limit of 600. With default settings
            // that URL is skipped and the 120 s .webm trailer ends up in Videos/Windows; with the
            // limit raised to 5000 the .mp4 is downloaded instead.
            Catalogue("u-sonic\tSonic Trailer\t95\tsonic.mp4",
                "u-alyx\tHalf-Life: Alyx Playthrough\t4000\talyx-long.mp4",
                "u-alyx-t\tHalf-Life Alyx Trailer\t120\talyx.webm",
                "u-tetris\tTetris Trailer\t60\ttetris.mp4");
            // Doom and Quake already have files whose names match their titles, so GetVideoPath
            // finds them whatever the extension.
            Directory.CreateDirectory("Videos/PC");
            File.WriteAllText("Videos/PC/Doom.mp4", "");
            File.WriteAllText("Videos/PC/Quake.avi", "");
        }

        private static void Catalogue(params string[] videos)
        {
            File.WriteAllLines(Path.Combine(Site, "videos.tsv"), videos);
            foreach (string file in videos.Select(v => Path.Combine(Site, v.Split('\t')[3])).Where(f => !File.Exists(f)))
            {
                File.WriteAllText(file, "");
            }
        }

        private static Game Game(string title, string platform, string url = "")
        {
            return new Game { Title = title, Platform = platform, VideoUrl = url };
        }

        /// <summary>
        /// Single throws unless exactly one type in the plug-in assembly implements the interface;
        /// each call returns a fresh instance.
        /// </summary>
        private static IGameMenuItemPlugin Plugin()
        {
            Type type = typeof(Settings_form).Assembly.GetTypes().Single(t => typeof(IGameMenuItemPlugin).IsAssignableFrom(t));
            return (IGameMenuItemPlugin)Activator.CreateInstance(type);
        }

        /// <summary>
        /// One thread with a message loop, as LaunchBox has, runs every selection; its timer hands
        /// the open windows to the current run's answer.
        /// </summary>
        private static readonly SynchronizationContext Ui = StartUi();
        private static Action<Form[]> answer;

        /// <summary>
        /// WinForms needs an STA thread. The timer is created on that thread before Application.Run
        /// so its ticks run in that loop. The ready event keeps the captured context from being
        /// returned before it is assigned, and IsBackground stops the thread from keeping the test
        /// process alive.
        /// </summary>
        private static SynchronizationContext StartUi()
        {
            SynchronizationContext context = null;
            var ready = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                // Between runs answer is null, so ticks do nothing.
                timer.Tick += (s, e) => answer?.Invoke(Application.OpenForms.Cast<Form>().ToArray());
                timer.Start();
                // Created on the loop's thread, so Post and Send marshal work into this message
                // loop.
                context = new WindowsFormsSynchronizationContext();
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            return context;
        }

        /// <summary>
        /// Selects the games and answers the dialogs as a user would: settings gets the given
        /// answer (Start by default), Download_form gets the given answer (none by default), any
        /// other window is recorded and closed.
        /// </summary>
        private static List<string> Run(IGameMenuItemPlugin plugin, IGame[] games, Action<Form> settings = null, Action<Form> downloading = null)
        {
            var shown = new List<string>();
            var done = new ManualResetEvent(false);
            bool selected = false;
            answer = open =>
            {
                // The run is over when OnSelected has returned, no window is open and the plug-in
                // has let go of its games.
                if (selected && open.Length == 0 && ((System.Collections.IList)plugin.GetType().GetField("Games", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(plugin)).Count == 0)
                {
                    // Clearing answer stops later ticks until the next Run sets it; open is empty
                    // here, so the loop below does nothing on this tick.
                    answer = null;
                    done.Set();
                }
                foreach (Form form in open)
                {
                    // A download window is not recorded and stays open unless the downloading
                    // callback acts on it.
                    if (form is Download_form)
                    {
                        downloading?.Invoke(form);
                        continue;
                    }
                    // A form with listBox1 is recorded as "Name: label items". Existing_Games has
                    // no Results_Label, so the null becomes empty, which gives "Existing_Games:
                    // Doom, Quake" with two spaces. Other non-settings forms are read through
                    // their private msgbox_text field.
                    var list = form.Controls["listBox1"] as ListBox;
                    shown.Add(form is Settings_form ? "Settings"
                        : list == null ? (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)
                        : $"{form.Name}: {form.Controls["Results_Label"]?.Text} {string.Join(", ", list.Items.Cast<string>())}");
                    (form is Settings_form ? settings ?? (f => ((Button)f.Controls["Start_btn"]).PerformClick()) : f => f.Close())(form);
                }
            };
            // Post lets the test thread wait on done with a timeout. Because selected is set only
            // after OnSelected returns, a moment with no open windows during OnSelected cannot end
            // the run.
            Ui.Post(_ =>
            {
                if (games.Length == 1)
                {
                    plugin.OnSelected(games[0]);
                }
                else
                {
                    plugin.OnSelected(games);
                }
                selected = true;
            }, null);
            // Sixty seconds, so a stuck run fails the test instead of hanging it.
            Assert.True(done.WaitOne(60000));
            return shown;
        }

        [Fact]
        public void MenuEntryIsOfferedWhenAGameHasAPlatform()
        {
            IGameMenuItemPlugin plugin = Plugin();
            Assert.Equal("Download Video Snap", plugin.Caption);
            Assert.NotNull(plugin.IconImage);
            Assert.True(plugin.ShowInLaunchBox && !plugin.ShowInBigBox && plugin.SupportsMultipleGames);
            // One game is valid only with a non-empty platform; a set is valid if any game has
            // one, and invalid when all are empty or null.
            Assert.True(plugin.GetIsValidForGame(Game("Pong", "Arcade")));
            Assert.False(plugin.GetIsValidForGame(Game("Pong", "")));
            Assert.True(plugin.GetIsValidForGames(new[] { Game("Pong", ""), Game("Doom", "PC") }));
            Assert.False(plugin.GetIsValidForGames(new[] { Game("Pong", ""), Game("Doom", null) }));
        }

        [Fact]
        public void WhenEverySelectedGameHasAVideoNoSettingsOpen()
        {
            // When every selected game already has a video, no settings window appears, and the
            // message is singular or plural with the count.
            Assert.Equal(new[] { "Video for selected title already exist." }, Run(Plugin(), new[] { Game("Doom", "PC") }));
            Assert.Equal(new[] { "Videos for selected titles already exist." }, Run(Plugin(), new[] { Game("Doom", "PC"), Game("Quake", "PC") }));
        }

        [Fact]
        public void ClosingTheSettingsCancelsAndTheNextRunForgetsTheSelection()
        {
            IGameMenuItemPlugin plugin = Plugin();
            var settings = new List<string>();
            // The same instance is used twice. Closing the settings cancels the run, so no
            // Videos/Arcade folder appears. The second run shows Settings again and downloads only
            // Sonic, so the earlier selection was not kept.
            Assert.Equal(new[] { "Settings" }, Run(plugin, new[] { Game("Pong", "Arcade"), Game("Doom", "PC") }, form =>
            {
                var missing = (CheckBox)form.Controls["checkBox1"];
                settings.Add($"{form.Controls["maxDuration"].Text} {form.Controls["SearchTerms"].Text} {missing.Checked} {form.Controls["SearchTerms"].Enabled}");
                missing.Checked = false;
                settings.Add(form.Controls["SearchTerms"].Enabled.ToString());
                form.Close();
            }));
            // The defaults are a limit of 600, the search terms "Trailer" and missing videos
            // checked; unchecking it disables the search terms.
            Assert.Equal(new[] { "600 Trailer True True", "False" }, settings);
            Assert.False(Directory.Exists("Videos/Arcade"));

            Assert.Equal(new[] { "Settings", "DOWNLOAD COMPLETE!" + Environment.NewLine + Environment.NewLine + "Videos for all titles were successfully downloaded." },
                Run(plugin, new[] { Game("Sonic", "Sega Genesis", "u-sonic") }));
        }

        [Fact]
        public void DownloadsByUrlThenBySearchAndListsWhatIsMissing()
        {
            // Doom and Quake exist, which leaves six titles. Sonic comes by URL (95 ≤ 600),
            // Half-Life: Alyx by search after its long URL is filtered out, and Tetris by search,
            // giving 3/6. Pong, Asteroids (unknown URL) and Homebrew (no platform) are listed as
            // missing.
            List<string> shown = Run(Plugin(), new[] { Game("Sonic", "Sega Genesis", "u-sonic"), Game("Doom", "PC"), Game("Half-Life: Alyx", "Windows", "u-alyx"),
                Game("Tetris", "Game Boy"), Game("Pong", "Arcade"), Game("Quake", "PC"), Game("Asteroids", "Arcade", "u-unknown"), Game("Homebrew", null) });

            Assert.Equal(new[] { "Settings", "Existing_Games:  Doom, Quake", "Results_Form: 3/6 Videos downloaded. Pong, Asteroids, Homebrew" }, shown);
            // The colon is dropped from "Half-Life: Alyx" in the file name.
            Assert.Equal(new[] { "Videos/Game Boy/Tetris.mp4", "Videos/Sega Genesis/Sonic.mp4", "Videos/Windows/Half-Life Alyx.webm" },
                Directory.GetFiles("Videos", "*", SearchOption.AllDirectories).Where(f => !f.Contains("PC")).Select(f => f.Replace('\\', '/')).OrderBy(f => f));

            // Ctrl+C in the results with nothing selected must not throw.
            Ui.Send(_ =>
            {
                var results = new Results_Form();
                results.Add_Items(new List<string> { "Pong", "Asteroids" });
                results.Show();
                var list = (ListBox)results.Controls["listBox1"];
                list.ClearSelected();
                // OnKeyDown is protected, so it is invoked through reflection to act as a Ctrl+C
                // press. Send runs it on the UI thread and waits, so an exception would surface in
                // the test.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { new KeyEventArgs(Keys.Control | Keys.C) });
                results.Close();
            }, null);
        }

        [Fact]
        public void WithoutGetMissingVideosOnlyTheUrlIsTriedWithinTheDurationSet()
        {
            // With checkBox1 off, Tetris, which has no URL, is not searched and is reported as not
            // found. Alyx's 4000 s URL passes the 5000 limit, and Doom gets the single-game
            // "already exists" message.
            List<string> shown = Run(Plugin(), new[] { Game("Half-Life: Alyx", "Windows", "u-alyx"), Game("Tetris", "Game Boy"), Game("Doom", "PC") }, form =>
            {
                ((CheckBox)form.Controls["checkBox1"]).Checked = false;
                ((NumericUpDown)form.Controls["maxDuration"]).Value = 5000;
                ((Button)form.Controls["Start_btn"]).PerformClick();
            });

            Assert.Equal(new[] { "Settings", "Video for Doom already exists and will be skipped: ", "Video for Tetris was not found." + NotFound }, shown);
            Assert.True(File.Exists("Videos/Windows/Half-Life Alyx.mp4"));
            Assert.False(Directory.Exists("Videos/Game Boy"));
        }

        [Fact]
        public void CancelEndsEveryDownloadAndTheRunReports()
        {
            string stuck = Path.Combine(Site, "stuck.mp4");
            // The pipe lives beside the binaries and persists between runs, and mkfifo fails on an
            // existing path.
            if (!File.Exists(stuck))
            {
                Process.Start("mkfifo", "\"" + stuck + "\"").WaitForExit();
            }
            Catalogue("u-stuck\tStuck Trailer\t60\tstuck.mp4");
            var downloading = new List<string>();

            List<string> shown = Run(Plugin(), new[] { Game("Stuck", "Arcade", "u-stuck") }, downloading: form =>
            {
                downloading.Add(((ProgressBar)form.Controls["progressBar1"]).Style.ToString());
                // This sleep blocks the UI loop for a second so the download is under way before
                // Cancel. The single "Marquee" entry shows the form was gone by the next tick.
                Thread.Sleep(1000);
                ((Button)form.Controls["Cancel"]).PerformClick();
            });

            Assert.Equal(new[] { "Marquee" }, downloading);
            Assert.Equal(new[] { "Settings", "Video for Stuck was not found." + NotFound }, shown);
            // Cancel must also end the youtube-dl process it started.
            Assert.Empty(Process.GetProcessesByName("Youtube-dl"));
        }
    }
}
