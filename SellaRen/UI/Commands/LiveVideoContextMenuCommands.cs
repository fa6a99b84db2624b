using System.Windows.Input;
using PluginSupport.Commands;
using SellaRen.Interfaces;
using SellaRen.Models;
using SellaRen.UI.ViewModels;
using SellaRen.UI.Views;

namespace SellaRen.UI.Commands
{
    /// <summary>
    /// The live video context menu's commands: replay an offset in its own window, or pick a
    /// preset in a dialog.
    /// </summary>
    public class LiveVideoContextMenuCommands : ILiveVideoContexMenuCommands
    {
        private readonly VideoControlViewModel _viewModel;

        public LiveVideoContextMenuCommands(VideoControlViewModel viewModel)
        {
            _viewModel = viewModel;
            ReplayCommand = new RelayCommand<ReplayOffset>(Replay);
            GotoPresetCommand = new RelayCommand(GotoPreset);
        }

        public ICommand ReplayCommand { get; private set; }

        public ICommand GotoPresetCommand { get; private set; }

        private static void Replay(ReplayOffset replayOffset)
        {
            new ReplayVideoWindow(new ReplayVideoViewModel(replayOffset)).Show();
        }

        private void GotoPreset()
        {
            new GotoPresetWindow(_viewModel).ShowDialog();
        }
    }
}
