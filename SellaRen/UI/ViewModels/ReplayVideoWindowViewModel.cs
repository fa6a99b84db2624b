namespace SellaRen.UI.ViewModels
{
    using System;
    using PluginSupport.ViewModels;
    using SellaRen.Enums;
    using SellaRen.Models;

    /// <summary>
    /// The ViewModel class for the ReplayVideoWindow.
    /// </summary>
    public class ReplayVideoWindowViewModel : LockUnlockViewModel, IDisposable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReplayVideoWindowViewModel" /> class.
        /// </summary>
        /// <param name="viewModel">The view model.</param>
        public ReplayVideoWindowViewModel(ReplayVideoViewModel viewModel)
        {
            // The window only holds the replay view model; disposing the window disposes it.
            ElviVex.Log.Info("ReplayVideoWindowViewModel.ReplayVideoWindowViewModel - constructor execution");
            ReplayVideoViewModel = viewModel;
        }

        /// <summary>
        /// Gets or sets ReplayVideoViewModel- replay video controller.
        /// </summary>
        public ReplayVideoViewModel ReplayVideoViewModel { get; set; }

        /// <summary>
        /// Disposes resources of ReplayVideoViewModel.
        /// </summary>
        public void Dispose()
        {
            // Only the replay view model is disposed here; it in turn disposes its video control
            // unless that is already disposed.
            if (ReplayVideoViewModel != null)
            {
                ReplayVideoViewModel.Dispose();
            }
        }
    }
}
