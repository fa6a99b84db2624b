namespace SellaRen.UI.ViewModels
{
    using System;
    using System.ComponentModel;
    using System.Windows.Input;
    using System.Windows.Threading;
    using SellaRen.Enums;
    using PluginSupport.Commands;
    using PluginSupport.ViewModels;
    using SellaRen.Models;

    /// <summary>
    /// View model to replay the recorded video of surveillance system object.
    /// </summary>
    public class ReplayVideoViewModel : NotifyPropertyChangedBase, IDisposable
    {
        /// <summary>
        /// #Lock - object to lock
        /// </summary>
        private System.Object _lock = new Object();

        private VideoControlViewModel _videoControlViewModel;

        private string _f1XToolTip;

        private string _f2XToolTip;

        private string _r1XToolTip;

        private string _r2XToolTip;

        private string _pauseToolTip;

        private PlaySpeed _currentSpeed;

        private RelayCommand _reverse2XCommand;

        private RelayCommand _reverse1XCommand;

        private RelayCommand _pauseCommand;

        private RelayCommand _forward1XCommand;

        private RelayCommand _forward2XCommand;
        
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ReplayVideoViewModel" /> class.
        /// </summary>
        /// <param name="camera">The camera.</param>
        public ReplayVideoViewModel(CameraModel camera)
        {
            Initialize(camera);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReplayVideoViewModel" /> class.
        /// </summary>
        /// <param name="replayOffset">The replay offset.</param>
        public ReplayVideoViewModel(ReplayOffset replayOffset)
        {
            Initialize(replayOffset);
        }

        #endregion

        #region Commands

        /// <summary>
        /// Gets the RelayCommand for the Reverse2X() local method to control the Reverse2X() action.
        /// </summary>
        public ICommand Reverse2XCommand
        {
            get
            {
                if (_reverse2XCommand == null)
                {
                    _reverse2XCommand = new RelayCommand(Reverse2X);
                }

                return _reverse2XCommand;
            }
        }

        /// <summary>
        /// Gets the RelayCommand for the Reverse1X() local method,  to control the Reverse1X() action.
        /// </summary>
        public ICommand Reverse1XCommand
        {
            get
            {
                if (_reverse1XCommand == null)
                {
                    _reverse1XCommand = new RelayCommand(Reverse1X);
                }

                return _reverse1XCommand;
            }
        }

        /// <summary>
        /// Gets the RelayCommand for the Pause() local method, to control the Pause() action.
        /// </summary>
        public ICommand PauseCommand
        {
            get
            {
                if (_pauseCommand == null)
                {
                    _pauseCommand = new RelayCommand(Pause);
                }
                
                return _pauseCommand;
            }
        }

        /// <summary>
        /// Gets the RelayCommand for the Forward1X() local method, to control the Forward1X() action.
        /// </summary>
        public ICommand Forward1XCommand
        {
            get
            {
                if (_forward1XCommand == null)
                {
                    _forward1XCommand = new RelayCommand(Forward1X);
                }
                
                return _forward1XCommand;
            }
        }

        /// <summary>
        /// Gets the RelayCommand for the Forward2X() local method, to control the Forward2X() action.
        /// </summary>
        public ICommand Forward2XCommand
        {
            get
            {
                if (_forward2XCommand == null)
                {
                    _forward2XCommand = new RelayCommand(Forward2X);
                }

                return _forward2XCommand;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets VideoControlViewModel - replay video controller.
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

        /// <summary>
        /// Gets or sets the tooltip string to be displayed on the button.
        /// </summary>
        public string F1XToolTip
        {
            get
            {
                return _f1XToolTip;
            }

            set
            {
                if (_f1XToolTip != value)
                {
                    _f1XToolTip = value;
                    OnPropertyChanged("F1XToolTip");
                }
            }
        }

        /// <summary>
        /// Gets or sets the tooltip string to be displayed on the button.
        /// </summary>
        public string F2XToolTip
        {
            get
            {
                return _f2XToolTip;
            }

            set
            {
                if (_f2XToolTip != value)
                {
                    _f2XToolTip = value;
                    OnPropertyChanged("F2XToolTip");
                }
            }
        }

        /// <summary>
        /// Gets or sets the tooltip string to be displayed on the button.
        /// </summary>
        public string R1XToolTip
        {
            get
            {
                return _r1XToolTip;
            }

            set
            {
                if (_r1XToolTip != value)
                {
                    _r1XToolTip = value;
                    OnPropertyChanged("R1XToolTip");
                }
            }
        }

        /// <summary>
        /// Gets or sets the tooltip string to be displayed on the button.
        /// </summary>
        public string R2XToolTip
        {
            get
            {
                return _r2XToolTip;
            }

            set
            {
                if (_r2XToolTip != value)
                {
                    _r2XToolTip = value;
                    OnPropertyChanged("R2XToolTip");
                }
            }
        }

        /// <summary>
        /// Gets or sets the tooltip string to be displayed on the button.
        /// </summary>
        public string PauseToolTip
        {
            get
            {
                return _pauseToolTip;
            }

            set
            {
                if (_pauseToolTip != value)
                {
                    _pauseToolTip = value;
                    OnPropertyChanged("PauseToolTip");
                }
            }
        }
        
        #endregion

        /// <summary>
        /// Disposes any resources that require disposal in VideoControlViewModel.
        /// </summary>
        public void Dispose()
        {
            // The IsDisposed check allows Dispose to be called more than once without disposing
            // the inner video control twice.
            if (!VideoControlViewModel.IsDisposed)
            {
                VideoControlViewModel.Dispose();
            }
        }

        /// <summary>
        /// Method to Initialize ReplayVideo replaying.
        /// </summary>
        /// <param name="replayOffset">The replay offset.</param>
        private void Initialize(ReplayOffset replayOffset)
        {
            // The camera is cloned so that setting the replay times and the display mode does not
            // change the shared camera model.
            CameraModel camera = replayOffset.Camera.Clone();

            // The sign is dropped, so an offset of -90 and an offset of 90 both mean 90 seconds
            // before now.
            int offset = System.Math.Abs(replayOffset.Offset);
            int hour = offset / 3600;
            // Minutes within the hour: 3725 seconds gives hour 1, minutes 62 - 60 = 2 and seconds
            // 5, which is 1:02:05.
            int minutes = offset / 60 - (hour * 60);
            int seconds = offset % 60;
            // Both ends of the window are in the recording server's time zone, so playback times
            // match the server's clock and not the local clock.
            DateTime beginTime = TimeZoneInfo.ConvertTime(DateTime.UtcNow, camera.Server.ServerTimeZone) - new TimeSpan(hour, minutes, seconds);
            // The current time is read a second time, so the window is fractionally longer than
            // the offset.
            DateTime endTime = TimeZoneInfo.ConvertTime(DateTime.UtcNow, camera.Server.ServerTimeZone);
            camera.ReplayBeginTime = beginTime;
            camera.ReplayEndTime = endTime;

            Initialize(camera);
        }

        /// <summary>
        /// Method to Initialize ReplayVideo replaying.
        /// </summary>
        /// <param name="camera">CameraModel</param>
        private void Initialize(CameraModel camera)
        {
            ElviVex.Log.Info("ReplayVideoViewModel.Initialize - initialize ReplayVideoViewModel properties.");

            // The mode is set before the video control is built, so the control opens recorded
            // video and not the live stream.
            camera.Mode = DisplayMode.ReplayRecordedVideo;

            VideoControlViewModel = new VideoControlViewModel(camera);
            VideoControlViewModel.PropertyChanged += VideoControlViewModelPropertyChanged;

            // Playback starts at Stop until the device id arrives, which moves it to Forward1X.
            _currentSpeed = PlaySpeed.Stop;
            SetToolTips();
        }

        /// <summary>
        ///  Event Handler for changed object ID property.
        /// </summary>
        /// <param name="sender">control Instance</param>
        /// <param name="e">Property Changed Event Args</param>
        private void VideoControlViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A non-empty device id means the replay session is connected, and the server is
            // treated as playing at normal forward speed from that point.
            if (e.PropertyName == "DeviceId" && !string.IsNullOrWhiteSpace(VideoControlViewModel.DeviceId))
            {
                ElviVex.Log.Info("ReplayVideoViewModel.VideoControlViewModelPropertyChanged - SessionID property changed, DeviceID=" + VideoControlViewModel.DeviceId);
                _currentSpeed = PlaySpeed.Forward1X;
            }
        }

        /// <summary>
        /// Control action for 2 times reverse replaying.
        /// </summary>
        private void Reverse2X()
        {
            // The lock keeps the speed step, the call to the player and the tooltip refresh
            // together, so two quick clicks cannot both read the same old speed.
            lock (_lock)
            {
                SetNextReverse();
                // The stepped speed is passed as its enum value, so the player receives the new
                // speed and not the one before the click.
                VideoControlViewModel.Reverse2X((int)_currentSpeed);
                SetToolTips();
            }
        }

        /// <summary>
        /// Control action for 1 times reverse replaying.
        /// </summary>
        private void Reverse1X()
        {
            lock (_lock)
            {
                _currentSpeed = PlaySpeed.Reverse1X;
                VideoControlViewModel.Reverse1X();
                SetToolTips();
            }
        }

        /// <summary>
        /// Control action for alternate pause and play replaying.
        /// </summary>
        private void Pause()
        {
            lock (_lock)
            {
                _currentSpeed = PlaySpeed.Stop;
                VideoControlViewModel.Pause();
                SetToolTips();
            }
        }

        /// <summary>
        /// Control action for 1 times forward replaying.
        /// </summary>
        private void Forward1X()
        {
            lock (_lock)
            {
                _currentSpeed = PlaySpeed.Forward1X;
                VideoControlViewModel.Forward1X();
                SetToolTips();
            }
        }

        /// <summary>
        /// Control action for 2 times forward replaying.
        /// </summary>
        private void Forward2X()
        {
            lock (_lock)
            {
                SetNextForward();
                VideoControlViewModel.Forward2X((int)_currentSpeed);
                SetToolTips();
            }
        }

        /// <summary>
        /// Sets the next reverse playspeed to use.
        /// </summary>
        private void SetNextReverse()
        {
            // From any forward speed, Stop or Reverse1X the speed jumps to Reverse2X; each further
            // press doubles it, up to Reverse8X, which stays at 8X.
            switch (_currentSpeed)
            {
                case PlaySpeed.Forward8X:
                case PlaySpeed.Forward4X:
                case PlaySpeed.Forward2X:
                case PlaySpeed.Forward1X:
                case PlaySpeed.Stop:
                case PlaySpeed.Reverse1X:
                    _currentSpeed = PlaySpeed.Reverse2X;
                    break;
                case PlaySpeed.Reverse2X:
                    _currentSpeed = PlaySpeed.Reverse4X;
                    break;
                case PlaySpeed.Reverse4X:
                    _currentSpeed = PlaySpeed.Reverse8X;
                    break;
                default:
                    _currentSpeed = PlaySpeed.Reverse8X;
                    break;
            }
        }

        /// <summary>
        /// Sets the next forward playspeed to use.
        /// </summary>
        private void SetNextForward()
        {
            // This mirrors SetNextReverse: any reverse speed, Stop or Forward1X goes to Forward2X,
            // then 4X, then 8X, and 8X stays at 8X.
            switch (_currentSpeed)
            {
                case PlaySpeed.Reverse8X:
                case PlaySpeed.Reverse4X:
                case PlaySpeed.Reverse2X:
                case PlaySpeed.Reverse1X:
                case PlaySpeed.Stop:
                case PlaySpeed.Forward1X:
                    _currentSpeed = PlaySpeed.Forward2X;
                    break;
                case PlaySpeed.Forward2X:
                    _currentSpeed = PlaySpeed.Forward4X;
                    break;
                case PlaySpeed.Forward4X:
                    _currentSpeed = PlaySpeed.Forward8X;
                    break;
                default:
                    _currentSpeed = PlaySpeed.Forward8X;
                    break;
            }
        }

        /// <summary>
        /// Tool tip method allows to display in the instance playing speed.
        /// </summary>
        private void SetToolTips()
        {
            PauseToolTip = SellaRen.Properties.Resources.PAUSE_VIDEO;

            // The two 2X button labels track their next step (2X, then 4X, then 8X); the other
            // three labels are the same for every speed.
            switch (_currentSpeed)
            {
                default:
                    break;
                case PlaySpeed.Reverse8X:
                    F1XToolTip = SellaRen.Properties.Resources.PLUS_ONE;
                    F2XToolTip = SellaRen.Properties.Resources.PLUS_TWO;
                    R1XToolTip = SellaRen.Properties.Resources.MINUS_ONE;
                    R2XToolTip = SellaRen.Properties.Resources.MINUS_EIGHT;
                    break;
                case PlaySpeed.Reverse4X:
                    F1XToolTip = SellaRen.Properties.Resources.PLUS_ONE;
                    F2XToolTip = SellaRen.Properties.Resources.PLUS_TWO;
                    R1XToolTip = SellaRen.Properties.Resources.MINUS_ONE;
                    R2XToolTip = SellaRen.Properties.Resources.MINUS_EIGHT;
                    break;
                case PlaySpeed.Reverse2X:
                    F1XToolTip = SellaRen.Properties.Resources.PLUS_ONE;
                    F2XToolTip = SellaRen.Properties.Resources.PLUS_TWO;
                    R1XToolTip = SellaRen.Properties.Resources.MINUS_ONE;
                    R2XToolTip = SellaRen.Properties.Resources.MINUS_FOUR;
                    break;
                case PlaySpeed.Reverse1X:
                    F1XToolTip = SellaRen.Properties.Resources.PLUS_ONE;
                    F2XToolTip = SellaRen.Properties.Resources.PLUS_TWO;
                    R1XToolTip = SellaRen.Properties.Resources.MINUS_ONE;
                    R2XToolTip = SellaRen.Properties.Resources.MINUS_TWO;
                    break;
                case PlaySpeed.Stop:
                    F1XToolTip = SellaRen.Properties.Resources.PLUS_ONE;
                    F2XToolTip = SellaRen.Properties.Resources.PLUS_TWO;
                    R1XToolTip = SellaRen.Properties.Resources.MINUS_ONE;
                    R2XToolTip = SellaRen.Properties.Resources.MINUS_TWO;
                    break;
                case PlaySpeed.Forward1X:
                    F1XToolTip = SellaRen.Properties.Resources.PLUS_ONE;
                    F2XToolTip = SellaRen.Properties.Resources.PLUS_TWO;
                    R1XToolTip = SellaRen.Properties.Resources.MINUS_ONE;
                    R2XToolTip = SellaRen.Properties.Resources.MINUS_TWO;
                    break;
                case PlaySpeed.Forward2X:
                    F1XToolTip = SellaRen.Properties.Resources.PLUS_ONE;
                    F2XToolTip = SellaRen.Properties.Resources.PLUS_FOUR;
                    R1XToolTip = SellaRen.Properties.Resources.MINUS_ONE;
                    R2XToolTip = SellaRen.Properties.Resources.MINUS_TWO;
                    break;
                case PlaySpeed.Forward4X:
                    F1XToolTip = SellaRen.Properties.Resources.PLUS_ONE;
                    F2XToolTip = SellaRen.Properties.Resources.PLUS_EIGHT;
                    R1XToolTip = SellaRen.Properties.Resources.MINUS_ONE;
                    R2XToolTip = SellaRen.Properties.Resources.MINUS_TWO;
                    break;
                case PlaySpeed.Forward8X:
                    F1XToolTip = SellaRen.Properties.Resources.PLUS_ONE;
                    F2XToolTip = SellaRen.Properties.Resources.PLUS_EIGHT;
                    R1XToolTip = SellaRen.Properties.Resources.MINUS_ONE;
                    R2XToolTip = SellaRen.Properties.Resources.MINUS_TWO;
                    break;
            }
        }
    }
}
