using System.Windows.Input;
using PluginSupport.Commands;
using SellaRen.Enums;
using SellaRen.Interfaces;
using SellaRen.UI.ViewModels;

namespace SellaRen.UI.Commands
{
    /// <summary>
    /// Moves, stops and zooms the camera through the view model's PTZ wrapper, once it has one.
    /// </summary>
    public class LiveVideoCameraCommands : ILiveVideoCameraCommands
    {
        private const int ZOOM_STOP = 0;
        private const int ZOOM_IN = 1;
        private const int ZOOM_OUT = 2;

        private readonly VideoControlViewModel _viewModel;

        public LiveVideoCameraCommands(VideoControlViewModel viewModel)
        {
            _viewModel = viewModel;
            MoveCommand = new RelayCommand<PtzHoverRegion>(region => _viewModel.PtzWrapper.StartMoving(region), region => HasPtz());
            StopMovingCommand = new RelayCommand(() => _viewModel.PtzWrapper.StopMoving(), HasPtz);
            // A positive wheel delta (or I) zooms in, a negative one (or O) zooms out.
            ZoomCommand = new RelayCommand<int>(delta => _viewModel.PtzWrapper.Zoom(delta > 0 ? ZOOM_IN : delta < 0 ? ZOOM_OUT : ZOOM_STOP), delta => HasPtz());
        }

        public ICommand MoveCommand { get; private set; }

        public ICommand StopMovingCommand { get; private set; }

        public ICommand ZoomCommand { get; private set; }

        private bool HasPtz()
        {
            return _viewModel.PtzWrapper != null;
        }
    }
}
