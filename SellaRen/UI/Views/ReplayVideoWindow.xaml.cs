/*
 * Opens a replay window whose data context wraps the given replay view model, and disposes that
 * wrapper, if disposable, once the window closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using SellaRen.UI.ViewModels;

namespace SellaRen.UI.Views
{
    /// <summary>
    /// Interaction logic for ReplayVideoWindow.xaml
    /// </summary>
    public partial class ReplayVideoWindow : Window
    {

        public ReplayVideoWindow(ReplayVideoViewModel viewModel)
        {
            ElviVex.Log.Info("ReplayVideoWindow constructor execution.");
            // The window binds to this wrapper, not directly to the replay view model passed in.
            var windowViewModel = new ReplayVideoWindowViewModel(viewModel);
            this.DataContext = windowViewModel;
            this.InitializeComponent();
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            if(this.DataContext is IDisposable)
            {
                (this.DataContext as IDisposable).Dispose();
            }
        }
    }
}
