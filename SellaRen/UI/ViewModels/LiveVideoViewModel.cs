namespace SellaRen.UI.ViewModels
{
    using System;
    using SellaRen.Enums;
    using PluginSupport.ViewModels;
    using SellaRen.Models;
    using System.Windows.Forms;

    /// <summary>
    /// Wraps a single video control view model for live display.
    /// </summary>
    public class LiveVideoViewModel : NotifyPropertyChangedBase, IDisposable
    {
        private VideoControlViewModel _videoControlViewModel;

        public LiveVideoViewModel(CameraModel cameraModel)
        {
            try
            {
                _videoControlViewModel = new VideoControlViewModel(cameraModel);
            }
            catch (Exception ex)
            {
                // A construction failure is reported to the user and swallowed, leaving the inner
                // view model null, which Dispose then skips.
                MessageBox.Show("FAIL !! " + ex.Message);
            }

        }

        /// <summary>
        /// Gets or sets VideoControlViewModel - using this object we get the live video and recorded video
        /// </summary>
        public VideoControlViewModel VideoControlViewModel
        {
            get
            {
                return _videoControlViewModel;
            }

            set
            {
                if (_videoControlViewModel != value)
                {
                    _videoControlViewModel = value;
                    OnPropertyChanged("VideoControlViewModel");
                }
            }
        }

        public void Dispose()
        {
            _videoControlViewModel?.Dispose();
        }
    }
}
