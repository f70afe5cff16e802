// Stand-in for LaunchBox's plug-in API: only the members the plug-in calls.
namespace Unbroken.LaunchBox.Plugins.Data
{
    public interface IGame
    {
        string Title { get; }
        string Platform { get; }
        string VideoUrl { get; }
        string GetVideoPath();
    }
}
