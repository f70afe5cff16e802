using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using Unbroken.LaunchBox.Plugins;
using Unbroken.LaunchBox.Plugins.Data;
using Vidsnap_Scraper.Resources;

namespace Vidsnap_Scraper
{
    /// <summary>
    /// Menu plugin that downloads clips for the selected games. Games holds only the games that
    /// lacked a video when the run started, and Results later reads it.
    /// </summary>
    class VSScraper : IGameMenuItemPlugin
    {
        private string pluginPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\";
        /// <summary>
        /// This list is an instance field that Start appends to, so every exit path after filling
        /// it must clear it. Otherwise the next run would also download and report these games.
        /// </summary>
        private List<IGame> Games = new List<IGame>();
        private int maxDuration;
        /// <summary>
        /// These are static and read by Download on thread-pool threads. They must be set before
        /// the download tasks start.
        /// </summary>
        private static bool getMissingVideos;
        private static String searchTerms;
        private static Form dForm = new Download_form();

        public string Caption { get { return "Download Video Snap"; } }
        public Image IconImage { get { return Resource1.youtube_downloader; } }
        public bool ShowInBigBox { get { return false; } }
        public bool ShowInLaunchBox { get { return true; } }
        public bool SupportsMultipleGames { get { return true; } }

        public bool GetIsValidForGame(IGame selectedGame)
        {
            return !string.IsNullOrEmpty(selectedGame.Platform); // default requirement for Launchbox Video Scrapers
        }

        public bool GetIsValidForGames(IGame[] selectedGames) // only valid if at least one game is platform supported (default v Launchbox Video scrapers)
        {
            return selectedGames.Any(g => !string.IsNullOrEmpty(g.Platform));

        }
        
        public void OnSelected(IGame selectedGame)
        {
            Start(new IGame[] { selectedGame });
        }

        public void OnSelected(IGame[] selectedGames)
        {
            Start(selectedGames);
        }

        /// <summary>
        /// As async void, exceptions cannot be observed by the caller. Everything before the await
        /// runs on the UI thread.
        /// </summary>
        private async void Start(IGame[] selectedGames) // "Main" function of the plugin
        {
            List<string> ExistingGames = new List<string>();
            
            foreach (var game in selectedGames) // Loops through all selcted games.
            {
                if (game.GetVideoPath() != null) // skips game if video already exists.
                {
                    ExistingGames.Add(game.Title);
                }
                else
                {
                    Games.Add(game);
                }
            }

            // If every selected game already has a video, return before the settings dialog opens.
            // Games is empty in this case.
            if (ExistingGames.Count == selectedGames.GetLength(0)) // if all selected games already have existing trailers.
            {
                if (selectedGames.GetLength(0) == 1)
                {
                    MessageBox.Show($"Video for selected title already exist.", "Existing Video Found");
                }
                else
                {
                    MessageBox.Show($"Videos for selected titles already exist.", "Existing Videos Found");
                }
                return; // Ends execution.
            }
            
            Settings_form settingsForm = new Settings_form(); // Shows settings.
            settingsForm.ShowDialog();
            // These values are read after the dialog closes. OkToRun stays false unless Start was
            // clicked, so closing the dialog any other way cancels the run.
            maxDuration = Settings_form.MaxDuration;
            getMissingVideos = Settings_form.GetMissing;
            searchTerms = Settings_form.sTerms;
            if (!Settings_form.OkToRun)
            {
                Games.Clear();
                return;
            }

            if (ExistingGames != null) // sets up "Existing Games" form.
            {
                string Games_with_videos = string.Join(Environment.NewLine, ExistingGames);

                // More than one title gets a list dialog and a single title gets a message box.
                // With zero titles nothing is shown.
                if (ExistingGames.Count > 1)
                {
                    Existing_Games existing_selection = new Existing_Games();
                    existing_selection.Add_Items(ExistingGames);
                    existing_selection.ShowDialog();
                }
                else if (ExistingGames.Count == 1)
                {
                    MessageBox.Show($"Video for " + Games_with_videos + " already exists and will be skipped: ", "Existing Videos Found");
                }
            }
            
            List<Task> DownloadTasks = new List<Task>(); // Create List of Download Tasks
            foreach (var game in Games) // Loop through all games in the "Games List" and adds the download task to "DownloadTasks" Tasclist.
            {
                // One task per game, so all youtube-dl processes run at the same time.
                var task = Task.Run(() => Download(game));
                DownloadTasks.Add(task);
            }

            dForm = new Download_form(); // Displays the progress bar/progress form while downloading.
            // Shown non-modally so the UI thread can reach the await below while the form stays
            // open.
            dForm.Show();

            // The await resumes on the UI thread, so closing the form and showing results happen
            // there. Cancel kills the processes, which lets WaitForExit return and the tasks
            // finish.
            await Task.WhenAll(DownloadTasks.ToArray()); // Actual Await for the async tasks to complete.
            
            dForm.Close(); // Hides progress window.

            Results(); // Shows results form if any missing videos.

            // Must come after Results, which reads Games.
            Games.Clear(); // Clears Games list in case user wants to run the plugin again.
        }
        /// <summary>
        /// Contains no await, so it runs synchronously on its thread-pool thread. The search
        /// attempt follows only when the link attempt left no video.
        /// </summary>
        async Task Download(IGame game) 
        {
            if (game.GetVideoPath() == null) // Initial Download to see if Video URL exists, and matching Platform/Title exists
            {
                Process p = new Process();
                p.StartInfo.FileName = pluginPath + "youtube-dl.exe";
                // Duration is in seconds; 600 allows clips up to 10 minutes. An empty VideoUrl
                // passes no URL argument.
                p.StartInfo.Arguments = $" --match-filter \"duration <= {maxDuration}\" -o \"\\Videos\\{CleanInput(game.Platform)}\\{CleanInput(game.Title)}.%(ext)s\" {QuoteArgument(game.VideoUrl)}";
                p.StartInfo.CreateNoWindow = true;
                p.Start();
                p.WaitForExit();
                p.Dispose();
            }

            // The re-check skips the search when the first attempt already produced a video.
            if (game.GetVideoPath() == null && getMissingVideos == true) // Backup Download attempts using queries via youtube-dl Search (used only if initial download attempt using matching platform/title fails)
            {
                Process p = new Process();
                p.StartInfo.FileName = pluginPath + "youtube-dl.exe";
                // The query is the cleaned title plus the search terms, e.g. "Title Trailer".
                p.StartInfo.Arguments = $" \"ytsearch:{CleanInput(game.Title)} {StripQuotes(searchTerms)}\" --no-playlist --match-filter \"duration <= {maxDuration}\" -o \"\\Videos\\{CleanInput(game.Platform)}\\{CleanInput(game.Title)}.%(ext)s\" {QuoteArgument(game.VideoUrl)}";
                p.StartInfo.CreateNoWindow = true;
                p.Start();
                p.WaitForExit();
                p.Dispose();
            }

        }

        private void Results() // Generates results forum if any videos from original download games list is still missing a trailer (note: original download list is not the same as checked games).
        {
            List<string> MissingGames = new List<string>();

            foreach (var game in Games) // finds "Missing" Games
            {
                if (game.GetVideoPath() == null)
                {
                    MissingGames.Add(game.Title);
                }
            }

            string Games_with_no_videos = string.Join(Environment.NewLine, MissingGames); // Converts missing title list into a string 
            
            if (MissingGames.Count > 1) // and creates the result dialog using it.
            {
                Results_Form results_Form = new Results_Form();
                results_Form.Add_Items(MissingGames);
                // E.g. 5 games with 2 missing gives "3/5 Videos downloaded."
                results_Form.Results_Label_Text($"{(Games.Count - MissingGames.Count)}/{Games.Count} Videos downloaded.");
                results_Form.ShowDialog();
            }
            else if (MissingGames.Count == 1)
            {
                MessageBox.Show($"Video for " + Games_with_no_videos + " was not found." + Environment.NewLine + "Try increasing Duration Limit or changing Search Terms", $"DONE");
            }
            else if (MissingGames.Count == 0)
            {
                MessageBox.Show($"DOWNLOAD COMPLETE!" + Environment.NewLine + Environment.NewLine + "Videos for all titles were successfully downloaded.", $"DONE");
            }

            MissingGames.Clear();
        }

        /// <summary>
        /// Removes characters Windows forbids in file names, e.g. "Half-Life: Alyx" becomes
        /// "Half-Life Alyx". A null input, such as a game with no platform set, gives "".
        /// </summary>
        private static string CleanInput(string strIn) //sanitize inputs for title/platform download naming.
        {
            return Regex.Replace(strIn ?? "", @"[<>:""/\\|?*]", "");
        }

        private static string StripQuotes(string value) // keeps a value inside its own command line argument.
        {
            // Trailing backslashes are removed because a backslash right before the closing quote
            // would escape it on the Windows command line.
            return value == null ? "" : value.Replace("\"", "").TrimEnd('\\');
        }

        private static string QuoteArgument(string value) // passes a value as a single command line argument.
        {
            // Null or empty yields no argument at all rather than an empty quoted one.
            if (string.IsNullOrEmpty(value))
            {
                return "";
            }
            return "\"" + StripQuotes(value) + "\"";
        }
        
    }
}
