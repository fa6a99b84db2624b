/*
 * Hosts a WinForms picture box that a video view model plays into, keeps the control sized to a
 * 600 by 480 shape, and maintains the top-level window caption. When a VideoControlViewModel
 * becomes the data context, the view subscribes to its events and passes it the picture box handle
 * to start playback. Later events from the model build the context menu or set the display mode.
 * Two WinForms timers update the caption: a one-shot after one second, and a fast repeating one
 * that keeps running only in recorded-video modes.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Runtime.InteropServices;
using System.Windows.Media;

using SellaRen.UI.WinFormControls;
using SellaRen.UI.ViewModels;

namespace SellaRen.UI.Views
{
	/// <summary>
	/// Interaction logic for VideoControlView.xaml
	/// </summary>
	public partial class VideoControlView : UserControl, IDisposable
	{
        #region Private Members

        /// <summary>
        /// The floor for the picture height; the width floor is 375.
        /// </summary>
        const int MINIMUM_CONTROL_HEIGHT = 300;
        /// <summary>
        /// Reference size whose 600:480 proportions are kept when the picture area is scaled to the
        /// control.
        /// </summary>
        const int DEFAULT_HEIGHT = 480;
        const int DEFAULT_WIDTH = 600;
        /// <summary>
        /// Buffer capacity passed to GetWindowText; longer captions are truncated to fit, including
        /// the terminating null.
        /// </summary>
        const int STRING_SIZE = 256;
        const int WINDOW_TITLE_TIMER = 62;
        const int INIT_TITLE_TIMER = 1000;

        VideoControlViewModel _viewModel;
		System.Windows.Forms.Timer setWindowTitleTimer;
		System.Windows.Forms.Timer initialTitleTimer;

		DateTime INVALID_DATE = new DateTime(1601, 1, 1, 0, 0, 0);
		DateTime startTime = new DateTime(1601, 1, 1, 0, 0, 0);

		/// <summary>
		/// Caption the top-level window had before this view changed it; null until first read, so
		/// the camera suffix is never appended twice.
		/// </summary>
		string _startCaption;

        #endregion

        #region Win32API DllImports

        [DllImport("user32.dll", EntryPoint = "GetParent")]
		private static extern IntPtr GetParent(IntPtr hwnd);

		[DllImport("user32.dll", EntryPoint = "SetWindowText")]
		private static extern bool SetWindowText(IntPtr hWnd, string lpString);

		[DllImport("user32.dll", EntryPoint = "GetWindowText")]
		private static extern int GetWindowText(int hWnd, System.Text.StringBuilder text, int count);

        #endregion

        #region Constructors
        
        public VideoControlView()
		{
            ElviVex.Log.Info("Start VideoControlView.Constructor()");
            this.InitializeComponent();
            // Playback starts only through this handler, so nothing plays until a
            // VideoControlViewModel is set as data context.
            this.DataContextChanged += new DependencyPropertyChangedEventHandler(VideoControlView_DataContextChanged);

            FormatDemoLabels();

            // Repeats every 62 ms; its tick handler stops it once the display mode is not a
            // recorded-video mode.
            setWindowTitleTimer = new System.Windows.Forms.Timer();
            setWindowTitleTimer.Interval = WINDOW_TITLE_TIMER;
            setWindowTitleTimer.Tick += new EventHandler(SetWindowTitleTimerTick);
            setWindowTitleTimer.Start();

            initialTitleTimer = new System.Windows.Forms.Timer();
            initialTitleTimer.Interval = INIT_TITLE_TIMER;
            initialTitleTimer.Tick += new EventHandler(InitialWindowTitleTimerTick);
            initialTitleTimer.Start();

            ElviVex.Log.Info("Finish VideoControlView.Constructor()");
        }
        
        #endregion
        
        #region Private Methods

        /// <summary>
        /// Only a change of VideoHeight triggers a resize.
        /// </summary>
        private void _viewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "VideoHeight")
            {
                VideoPictureboxResize();
            }
        }

        private void VideoControlView_Loaded(object sender, RoutedEventArgs e)
        {
            VideoPictureboxResize();
        }

        /// <summary>
        /// Scales the 600x480 reference shape to fit the control, then applies floors of 375 wide
        /// and 300 high; Dispatcher.Invoke runs this synchronously on the control's UI thread.
        /// </summary>
        private void VideoPictureboxResize()
        {
            Dispatcher.Invoke(new Action(() =>
            {
                // An unset (NaN) Width or Height is replaced by the laid-out size so the scale can
                // be computed.
                if (double.IsNaN(this.Width) || double.IsNaN(this.Height))
                {
                    this.Width = this.ActualWidth;
                    this.Height = this.ActualHeight;
                }

                var controlSize = new Size(this.Width, this.Height);
                // The larger of the two reference-to-control ratios is used so the result fits
                // both ways: a 1200x480 control gives ratios 0.5 and 1.0, so 1.0 is used and the
                // size is 600x480.
                double scaleFactor = DEFAULT_WIDTH / controlSize.Width;
                if ((DEFAULT_HEIGHT / controlSize.Height) > scaleFactor)
                {
                    scaleFactor = DEFAULT_HEIGHT / controlSize.Height;
                }

                var newVideoDisplaySize = new System.Drawing.Size((int)(DEFAULT_WIDTH / scaleFactor), (int)(DEFAULT_HEIGHT / scaleFactor));
                // Every mode applies the same floors; a 300x200 control gives ratio 2.4 and size
                // 250x200, which is raised to 375x300.
                switch (_viewModel.DisplayMode)
                {
                    case SellaRen.Enums.DisplayMode.RecordedVideoClip:
                        if(newVideoDisplaySize.Width < 375)
                        {
                            newVideoDisplaySize.Width = 375;
                        }
                        if (newVideoDisplaySize.Height <= MINIMUM_CONTROL_HEIGHT)
                        {
                            newVideoDisplaySize.Height = MINIMUM_CONTROL_HEIGHT;
                        }
                        break;
                    case SellaRen.Enums.DisplayMode.LiveVideo:
                        if (newVideoDisplaySize.Width < 375)
                        {
                            newVideoDisplaySize.Width = 375;
                        }
                        if (newVideoDisplaySize.Height <= MINIMUM_CONTROL_HEIGHT)
                        {
                            newVideoDisplaySize.Height = MINIMUM_CONTROL_HEIGHT;
                        }
                        break;

                    case SellaRen.Enums.DisplayMode.ReplayRecordedVideo:
                    default:
                        if (newVideoDisplaySize.Width < 375)
                        {
                            newVideoDisplaySize.Width = 375;
                        }
                        if (newVideoDisplaySize.Height <= MINIMUM_CONTROL_HEIGHT)
                        {
                            newVideoDisplaySize.Height = MINIMUM_CONTROL_HEIGHT;
                        }
                        break;
                }

                SetVideoPictureboxSize(newVideoDisplaySize.Width, newVideoDisplaySize.Height);
            }));
        }

        /// <summary>
        /// Sets the control to the computed size and shrinks wfh by the state border on both sides,
        /// leaving wfh unchanged if the border would take the whole width or height.
        /// </summary>
        private void SetVideoPictureboxSize(int width, int height)
        {
            this.Width = width;
            this.Height = height;

            if (width > StateBorder.BorderThickness.Left * 2)
            {
                if (height > StateBorder.BorderThickness.Top * 2)
                {
                    // Left thickness is doubled for width and Top for height, so 600x480 with a
                    // 2-unit border gives wfh 596x476.
                    wfh.Width = width - StateBorder.BorderThickness.Left * 2;
                    wfh.Height = height - StateBorder.BorderThickness.Top * 2;
                }
            }
        }

        private bool IsViewModelLoaded()
        {
            return _viewModel != null && _viewModel.VideoWidth != 0 && _viewModel.VideoHeight != 0;
        }

        /// <summary>
        /// Gives the WinForms labels hosted by TrialLabelTop and TrialLabelBottom a 34-point Arial
        /// font and a fixed size.
        /// </summary>
        private void FormatDemoLabels()
        {
            (TrialLabelTop.Child as System.Windows.Forms.Label).Font = new System.Drawing.Font("Arial", 34);
            (TrialLabelTop.Child as System.Windows.Forms.Label).AutoSize = false;

            (TrialLabelBottom.Child as System.Windows.Forms.Label).Font = new System.Drawing.Font("Arial", 34);
            (TrialLabelBottom.Child as System.Windows.Forms.Label).AutoSize = false;
        }
        
        private void VideoControlView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The outgoing view model is unsubscribed first so it no longer drives this view.
            var oldViewModel = e.OldValue as VideoControlViewModel;
            if (oldViewModel != null)
            {
                oldViewModel.PropertyChanged -= _viewModel_PropertyChanged;
                oldViewModel.InitializedEvent -= ViewModel_InitializedEvent;
                oldViewModel.PtzInitializedEvent -= ViewModel_PtzInitializedEvent;
            }
            if(this.DataContext is VideoControlViewModel)
            {
                ElviVex.Log.Info("Start VideoControlView.VideoControlView_DataContextChanged. DataContext is VideoControlViewModel.");

                _viewModel = this.DataContext as VideoControlViewModel;
                _viewModel.PropertyChanged += _viewModel_PropertyChanged;
                _viewModel.InitializedEvent += new EventHandler(ViewModel_InitializedEvent);
                _viewModel.PtzInitializedEvent += new EventHandler(ViewModel_PtzInitializedEvent);
                videoPictureBox.InitializeCommands(_viewModel.LiveVideoCommands);

                // Reading Handle creates the picture box's native window if needed; the view model
                // is given this handle when asked to play.
                _viewModel.PlayVideo(this.videoPictureBox.Handle);
                ElviVex.Log.Info("Finish VideoControlView.VideoControlView_DataContextChanged. DataContext is VideoControlViewModel.");
            }
        }

        /// <summary>
        /// Only live and configuration modes get the right-click menu with replay entries and, for
        /// PTZ cameras, a preset entry.
        /// </summary>
        private void ViewModel_PtzInitializedEvent(object sender, EventArgs e)
        {
            if (_viewModel.DisplayMode == SellaRen.Enums.DisplayMode.LiveVideo ||
                _viewModel.DisplayMode == SellaRen.Enums.DisplayMode.Configuration)
            {
                this.videoPictureBox.ContextMenuStrip =
                    new LiveVideoContextMenuStrip(
                            _viewModel.LiveVideoContextCommands,
                            (this.DataContext as VideoControlViewModel).CameraModel);

                this.videoPictureBox.InitializeDisplayMode(_viewModel.DisplayMode, _viewModel.IsPtzEnabled);
            }
        }

        /// <summary>
        /// Applies the display mode only once the view model reports Initialized in a recorded mode
        /// and has a PViewer; Invoke runs it on the picture box's own thread.
        /// </summary>
        void ViewModel_InitializedEvent(object sender, EventArgs e)
        {
            if (IsActiveMenuDisplayMode() && _viewModel.PViewer != null)
            {
                this.videoPictureBox.Invoke((System.Windows.Forms.MethodInvoker)(() => videoPictureBox.InitializeDisplayMode(_viewModel.DisplayMode, _viewModel.IsPtzEnabled)));
            }
        }

        private bool IsActiveMenuDisplayMode()
        {
            return _viewModel.Initialized 
                   && (_viewModel.DisplayMode == SellaRen.Enums.DisplayMode.RecordedVideo ||
                        _viewModel.DisplayMode == SellaRen.Enums.DisplayMode.RecordedVideoClip ||
                        _viewModel.DisplayMode == SellaRen.Enums.DisplayMode.ReplayRecordedVideo);
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// The IsDisposed check turns a second call into a no-op; the timers are stopped before the
        /// view model is disposed.
        /// </summary>
        public void Dispose()
        {
		    if(!_viewModel.IsDisposed)
		    {
                this.setWindowTitleTimer.Stop();
                this.setWindowTitleTimer.Dispose();
                this.initialTitleTimer.Stop();
                this.initialTitleTimer.Dispose();
                this._viewModel.Dispose();
            }
        }

        #endregion

        #region view window title

        /// <summary>
        /// Walks GetParent up to the top-level window, caches its caption on the first call, and
        /// appends the camera name: Viewer and Cam 1 give "Viewer - [ Cam 1 ]".
        /// </summary>
        private void SetParentWindowText()
        {
            IntPtr mainWindow = videoPictureBox.Handle;

            while (GetParent(mainWindow) != IntPtr.Zero)
            {
                mainWindow = GetParent(mainWindow);
            }

            if (_startCaption == null)
            {
                StringBuilder title = new StringBuilder(STRING_SIZE);
                GetWindowText(mainWindow.ToInt32(), title, STRING_SIZE);
                _startCaption = title.ToString();
            }

            VideoControlViewModel viewModel = this.DataContext as VideoControlViewModel;
            if (viewModel != null)
            {
                SetWindowText(mainWindow, String.Format("{0} - [ {1} ]", _startCaption, viewModel.CameraModel.Name));
            }
        }

        /// <summary>
        /// In any mode other than the three recorded ones, this timer stops at its first tick and
        /// leaves the caption to the one-shot timer; in recorded modes it reapplies the caption on
        /// every tick.
        /// </summary>
        private void SetWindowTitleTimerTick(object sender, EventArgs e)
        {
            if (_viewModel.DisplayMode != SellaRen.Enums.DisplayMode.RecordedVideo &&
               _viewModel.DisplayMode != SellaRen.Enums.DisplayMode.RecordedVideoClip &&
               _viewModel.DisplayMode != SellaRen.Enums.DisplayMode.ReplayRecordedVideo)
            {
                (sender as System.Windows.Forms.Timer).Stop();
                return;
            }

            Dispatcher.BeginInvoke(new Action(SetParentWindowText));
        }

        private void InitialWindowTitleTimerTick(object sender, EventArgs e)
        {
            (sender as System.Windows.Forms.Timer).Stop();
            Dispatcher.BeginInvoke(new Action(SetParentWindowText));
        }

        #endregion
    }
}
