using System.CodeDom.Compiler;
using System.Windows.Controls;
using SellaRen.UI.ViewModels;

namespace SellaRen.UI.Views
{
    /// <summary>
    /// Interaction logic for CameraConfigView.xaml
    /// </summary>
    [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
    public partial class CameraConfigView : UserControl, System.IDisposable
    {
        public CameraConfigView()
        {
            InitializeComponent();
        }

        public CameraConfigView(CameraConfigViewModel viewModel)
        {
            DataContext = viewModel;
            InitializeComponent();
        }

        public void Dispose()
        {
            if (DataContext is CameraConfigViewModel)
            {
                (DataContext as CameraConfigViewModel).Dispose();
            }
        }
    }
}
