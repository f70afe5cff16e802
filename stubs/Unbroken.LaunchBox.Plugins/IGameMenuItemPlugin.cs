// Stand-in for LaunchBox's plug-in API: only the members the plug-in implements or calls.
using System.Drawing;
using Unbroken.LaunchBox.Plugins.Data;

namespace Unbroken.LaunchBox.Plugins
{
    public interface IGameMenuItemPlugin
    {
        string Caption { get; }
        Image IconImage { get; }
        bool ShowInBigBox { get; }
        bool ShowInLaunchBox { get; }
        bool SupportsMultipleGames { get; }
        bool GetIsValidForGame(IGame selectedGame);
        bool GetIsValidForGames(IGame[] selectedGames);
        void OnSelected(IGame selectedGame);
        void OnSelected(IGame[] selectedGames);
    }
}
