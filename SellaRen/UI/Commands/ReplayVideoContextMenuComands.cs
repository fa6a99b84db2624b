using SellaRen.UI.ViewModels;

namespace SellaRen.UI.Commands
{
    /// <summary>
    /// The replay video context menu's commands; the replay menu offers none yet.
    /// </summary>
    public class ReplayVideoContextMenuComands
    {
        public ReplayVideoContextMenuComands(VideoControlViewModel viewModel)
        {
        }
    }
}
