// Stand-in for LaunchBox: a small window that lists the games, loads the plug-ins from Plugins/
// and calls them for the selected games from its right-click menu.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Unbroken.LaunchBox.Plugins;
using Unbroken.LaunchBox.Plugins.Data;

namespace LaunchBox
{
    public class Game : IGame
    {
        public string Title { get; set; }
        public string Platform { get; set; }
        public string VideoUrl { get; set; }

        // The first file in Videos/<Platform>/ named after the title, without the characters Windows forbids in file names.
        public string GetVideoPath()
        {
            string folder = Path.Combine("Videos", Clean(Platform ?? ""));
            return Directory.Exists(folder) ? Directory.EnumerateFiles(folder).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == Clean(Title)) : null;
        }

        private static string Clean(string name)
        {
            return Regex.Replace(name, @"[<>:""/\\|?*]", "");
        }
    }

    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // Games file: one game a line, Title<TAB>Platform<TAB>Video URL; an empty platform is one not set (null).
            Game[] games = File.ReadAllLines(Path.GetFullPath(args[0])).Where(l => l != "").Select(l => l.Split('\t'))
                .Select(f => new Game { Title = f[0], Platform = f[1] != "" ? f[1] : null, VideoUrl = f.Length > 2 ? f[2] : "" }).ToArray();
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);

            var list = new ListBox { Dock = DockStyle.Fill, SelectionMode = SelectionMode.MultiExtended, DisplayMember = "Title", DataSource = games };
            list.ContextMenuStrip = new ContextMenuStrip();
            IGame[] Selected() => list.SelectedItems.Cast<IGame>().ToArray();
            // The plug-ins' own references are found among the DLLs in Plugins/ by name.
            Assembly[] dlls = Directory.GetFiles("Plugins", "*.dll").Select(Assembly.LoadFrom).ToArray();
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) => dlls.FirstOrDefault(a => a.GetName().Name == new AssemblyName(e.Name).Name);
            foreach (Assembly dll in dlls)
            {
                foreach (Type type in dll.GetTypes().Where(t => typeof(IGameMenuItemPlugin).IsAssignableFrom(t) && !t.IsAbstract))
                {
                    var plugin = (IGameMenuItemPlugin)Activator.CreateInstance(type);
                    if (!plugin.ShowInLaunchBox)
                    {
                        continue;
                    }
                    var item = new ToolStripMenuItem(plugin.Caption, plugin.IconImage);
                    list.ContextMenuStrip.Items.Add(item);
                    list.ContextMenuStrip.Opening += (s, e) =>
                    {
                        IGame[] selected = Selected();
                        item.Enabled = selected.Length == 1 ? plugin.GetIsValidForGame(selected[0])
                            : selected.Length > 1 && plugin.SupportsMultipleGames && plugin.GetIsValidForGames(selected);
                    };
                    item.Click += (s, e) =>
                    {
                        IGame[] selected = Selected();
                        if (selected.Length == 1)
                        {
                            plugin.OnSelected(selected[0]);
                        }
                        else
                        {
                            plugin.OnSelected(selected);
                        }
                    };
                }
            }
            var window = new Form { Text = "LaunchBox", Width = 400, Height = 300 };
            window.Controls.Add(list);
            Application.Run(window);
        }
    }
}
