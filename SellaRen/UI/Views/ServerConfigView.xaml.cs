using System;
using System.Windows;
using System.Windows.Controls;
using SellaRen.UI.ViewModels;

namespace SellaRen.UI.Views
{
    /// <summary>
    /// Interaction logic for ServerConfigView.xaml
    /// </summary>
    public partial class ServerConfigView : UserControl, IDisposable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ServerConfigView"/> class.
        /// </summary>
        public ServerConfigView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ServerConfigView"/> class.
        /// </summary>
        /// <param name="viewModel">The viewmodel defining data for the view.</param>
        public ServerConfigView(ServerConfigViewModel viewModel)
            : this()
        {
            // Dispose later releases this view model if it is disposable.
            DataContext = viewModel;
        }

        #region IDisposable Members

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// <see name="ref">System.IDisposable</see> 
        /// </summary>
        public void Dispose()
        {
            // Disposes whatever DataContext holds, even a value inherited from a parent element; a
            // null or non-disposable DataContext is left alone.
            if (DataContext is IDisposable)
            {
                (DataContext as IDisposable).Dispose();
            }
        }

        #endregion
    }
}
