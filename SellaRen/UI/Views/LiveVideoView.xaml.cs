/*
 * Displays live video bound to the view model passed at construction, and disposing the view also
 * disposes that view model when it implements IDisposable.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SellaRen.UI.ViewModels;


namespace SellaRen.UI.Views
{
	/// <summary>
	/// Interaction logic for LiveVideoView.xaml
	/// </summary>
	public partial class LiveVideoView : UserControl , IDisposable
	{
	    public LiveVideoView(LiveVideoViewModel viewModel)
		{
			this.DataContext = viewModel;
			this.InitializeComponent();
		}

        #region IDisposable Members

        public void Dispose()
        {
            if(this.DataContext is IDisposable)
            {
                (this.DataContext as IDisposable).Dispose();
            }
        }
        #endregion
    }
}
