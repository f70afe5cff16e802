// Stand-in for youtube-dl.exe and the video site behind it. The site is a catalogue beside this
// program, videos.tsv: one video a line, URL<TAB>title<TAB>duration in seconds<TAB>file (relative
// to the catalogue). A download copies the video's file to the path made from the -o template.
using System;
using System.IO;
using System.Linq;

int maxDuration = int.MaxValue, exitCode = 0;
string template = null;
var urls = new System.Collections.Generic.List<string>();
for (int i = 0; i < args.Length; i++)
{
    if (args[i] == "--match-filter")
    {
        maxDuration = int.Parse(args[++i].Split("<=")[1]);
    }
    else if (args[i] == "-o")
    {
        template = args[++i];
    }
    else if (args[i] != "--no-playlist")
    {
        urls.Add(args[i]);
    }
}

string site = AppContext.BaseDirectory;
string[][] videos = File.ReadAllLines(Path.Combine(site, "videos.tsv")).Where(l => l != "").Select(l => l.Split('\t')).ToArray();
foreach (string url in urls)
{
    string[] video = url.StartsWith("ytsearch:")
        ? videos.FirstOrDefault(v => url.Substring(9).Split(' ', StringSplitOptions.RemoveEmptyEntries).All(w => v[1].Contains(w, StringComparison.OrdinalIgnoreCase)))
        : videos.FirstOrDefault(v => v[0] == url);
    if (video == null)
    {
        Console.Error.WriteLine($"ERROR: {url}: no video found");
        exitCode = 1;
        continue;
    }
    if (int.Parse(video[2]) > maxDuration)
    {
        Console.WriteLine($"[download] {video[1]} does not pass filter duration <= {maxDuration}, skipping ..");
        continue;
    }
    // Backslashes are folder separators; a leading one is dropped, as youtube-dl does on Windows.
    string path = template.Replace("%(ext)s", Path.GetExtension(video[3]).TrimStart('.')).Replace('\\', '/').TrimStart('/');
    if (File.Exists(path))
    {
        Console.WriteLine($"[download] {path} has already been downloaded");
        continue;
    }
    Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
    File.Copy(Path.Combine(site, video[3]), path);
    Console.WriteLine($"[download] Destination: {path}");
}
return exitCode;
