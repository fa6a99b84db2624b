using System.Windows;
using System.Windows.Controls;
using SellaRen.UI.ViewModels;

namespace SellaRen.UI.Views
{
    /// <summary>
    /// Interaction logic for GotoPresetWindow.xaml
    /// </summary>
    public partial class GotoPresetWindow : Window
    {
        GotoPresetViewModel _viewModel = null;

        /// <summary>
        /// Private so each window gets a view model DataContext.
        /// </summary>
        private GotoPresetWindow()
        {
            InitializeComponent();
        }

        public GotoPresetWindow(VideoControlViewModel videoControlViewModel)
            : this()
        {
            _viewModel = new GotoPresetViewModel(videoControlViewModel);

            this.DataContext = _viewModel;
        }

        private void ButtonOk_Click(object sender, RoutedEventArgs e)
        {
            // Sends the camera to the chosen preset, then closes the dialog so ShowDialog returns
            // true; throws if not shown modally.
            _viewModel.GotoPresetCommand.Execute(_viewModel.PresetId);
            this.DialogResult = true;
        }
    }
}
