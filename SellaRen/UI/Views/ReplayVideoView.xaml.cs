/*
 * Displays replay video, optionally bound to a replay view model, and disposes that view model
 * when the view is disposed; each constructor and Dispose writes a log line.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using SellaRen.UI.ViewModels;


namespace SellaRen.UI.Views
{
	/// <summary>
	/// Interaction logic for ReplayVideoView.xaml
	/// </summary>
	public partial class ReplayVideoView : UserControl, IDisposable
	{
        /// <summary>
        /// Leaves the data context unset, so Dispose releases nothing unless a view model is
        /// assigned later.
        /// </summary>
        public ReplayVideoView()
		{
            ElviVex.Log.Info("ReplayVideoView.ReplayVideoView - constructor execution no ViewModel.");
            this.InitializeComponent();
		}

        public ReplayVideoView(ReplayVideoViewModel viewModel)
		{
            ElviVex.Log.Info("ReplayVideoView.ReplayVideoView - constructor execution with ViewModel.");
            this.DataContext = viewModel;
			this.InitializeComponent();
		}

        #region IDisposable Members

        public void Dispose()
        {
            ElviVex.Log.Info("ReplayVideoView.Dispose - dispose execution.");
            // Any data context that is not a ReplayVideoViewModel is left undisposed.
            var viewModel = this.DataContext as ReplayVideoViewModel;
            if (viewModel != null)
            {
                viewModel.Dispose();
            }
        }
        #endregion
    }
}
