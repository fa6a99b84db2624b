using System;
using System.Windows.Forms;
using PluginSupport.Commands;
using PluginSupport.ViewModels;
using static SellaRen.ElviVex;
using SellaRen.Enums;
using SellaRen.Models;
using SellaRen.UI.Commands;
using SellaRen.UI.ViewModels.VideoStrategies;
using SellaRen.ElviVexAPI;
using AxLanveRex;
using System.ComponentModel;

namespace SellaRen.UI.ViewModels
{
    // class for video control's view model
    /// <summary>
    /// Represents the ViewModel for the video user control.
    /// </summary>
    public class VideoControlViewModel : NotifyPropertyChangedBase, IDisposable
    {
        // This event notifies that a PTZ is initialized.
        public event EventHandler PtzInitializedEvent;

        // This event notifies that this VM is initialized or not.
        public event EventHandler InitializedEvent;

        // Represents the camera model.
        private CameraModel _cameraModel;    

        // Represents the width of a video picture box.
        private int _videoWidth;

        // Represents the height of a video picture box.
        private int _videoHeight;

        // Represents whether the PTZ control is initialized or not.
        private bool _ptzInitialized;

        // Represents whether this ViewModel is initialized or not.
        private bool _initialized;

        // Represents whether a progress bar is visible or not.
        private bool _isVisible;    
        
        // Represents whether the a progress bar during playing video is visible or not.
        private bool _isConnectionProgress;
  
        // Represents a message to display.
        private string _progressMessage = "Connecting...";

        // Represents the API wrapper.
        private ElviVexAPIWrapper _pAPIWrapper;

        //Represents video strategy .
        private VideoStrategyBase _videoStrategy;

        //Represents play status
        private PlayState _playState;

        //Represents PictureBox Handle
        public IntPtr VideoPictureBoxHandle
        {
            get;
            set;
        }

        //Represents the video viewer control
        public AxLandeRixCtrl PViewer
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the API wrapper.
        /// </summary>
        public ElviVexAPIWrapper APIWrapper
        {
            get { return _pAPIWrapper; }
            set { _pAPIWrapper = value; }
        }

        // Represents a background worker that plays video.
        private BackgroundWorker _replayVideoBackgroundWorker = new BackgroundWorker();

        /// <summary>
        /// Initializes a new instance of the VideoControlViewModel class.
        /// </summary>
        /// <param name="camera">Represents a CameraModel instance.</param>
        public VideoControlViewModel(CameraModel camera)
        {
            try
            {
                // camera is dereferenced here; a null camera or any other failure is only logged,
                // leaving the view model partly built and _videoStrategy possibly null.
                Log.Info("Start VideoControlViewModel.Constructor. CameraMode is {0}.", camera.Mode.ToString());
                this._pAPIWrapper = new ElviVexAPIWrapper();

                this._cameraModel = camera;
                this._playState = PlayState.Playing;
                this.LiveVideoCommands = new LiveVideoCameraCommands(this);                        
                this.LiveVideoContextCommands = new LiveVideoContextMenuCommands(this);
                this.ReplayVideoContextCommands = new ReplayVideoContextMenuComands(this);                      
                
                // Factory returns null for a mode it does not list, and PlayVideo then fails on
                // Play.
                this._videoStrategy = Factory.Create(camera, this);               

                Log.Info("Finish VideoControlViewModel.Constructor.");
           }
            catch (Exception ex)
            {
              Log.Info("Raise Exception - " + ex.Message);
           }
        }

        // This method will play a video.
        // This video will be played at a given picture box.
        /// <summary>
        /// Plays a video at a given service object handle.
        /// </summary>
        /// <param name="handle">Represents a pointer to a picture box's service object.</param>
        public void PlayVideo(IntPtr handle)
        {
            Log.Info("Start VideoControlViewModel.PlayVideo(IntPtr handle). handle=" + handle.ToString());
            this.VideoPictureBoxHandle = handle;

            // Whenever a video needs to be played, test a login.
            if (!this._cameraModel.Server.IsConnected)
            {
                if (this._pAPIWrapper.TestLogin(this._cameraModel.Server) == SellaRen.Enums.ResultCode.ResultCode_Success)
                {
                    this._videoStrategy.Play();
                }
                else
                {
                    this.ProgressMessage = "Not Connected.";
                }
            }
            else
            {
                this._videoStrategy.Play();
            }

            Log.Info("Finish VideoControlViewModel.PlayVideo(IntPtr handle).");
        }

        #region Public Event Handler
        /// <summary>
        /// Called when this ViewModel is initilaized.
        /// </summary>
        /// <param name="sender">Represents an object that raised this event.</param>
        /// <param name="e">Represents the event arguments.</param>
        private void OnInitializedEvent(object sender, EventArgs e)
        {
            if (this.InitializedEvent != null)
            {
                this.InitializedEvent(this, e);
            }
        }

        /// <summary>
        /// Called when this ViewModel's PTZ is initialized.
        /// </summary>
        /// <param name="sender">Represents an object that raised the event.</param>
        /// <param name="e">Represents the event arguments.</param>
        private void OnPtzInitializedEvent(object sender, EventArgs e)
        {
            if (this.PtzInitializedEvent != null)
            {
                this.PtzInitializedEvent(this, e);
            }
        }

        /// <summary>
        /// Gets or sets whether this ViewModel is disposed or not.
        /// </summary>
        public bool IsDisposed
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the PTZ Wrapper.
        /// </summary>
        public CameraPtz PtzWrapper
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Video Commands.
        /// </summary>
        public LiveVideoCameraCommands LiveVideoCommands
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the context menu select commands.
        /// </summary>
        public LiveVideoContextMenuCommands LiveVideoContextCommands
        {
            get;
            set;
        }
 
        /// <summary>
        /// Gets or sets REPLAY video context menu select command.
        /// </summary>
        public ReplayVideoContextMenuComands ReplayVideoContextCommands
        {
            get;
            set;
        }

        /// <summary>
        /// Gets a camera model.
        /// </summary>
        public CameraModel CameraModel
        {
            get { return _cameraModel; }
        }

        /// <summary>
        /// Gets a display mode.
        /// </summary>
        public DisplayMode DisplayMode
        {
            get { return _cameraModel.Mode; }
        }

        /// <summary>
        /// Gets or sets a camera ID.
        /// This camera ID means a ElviVex's unique ID of the camera.
        /// This is notthe one you see on the Camera's Properties on the 'Video Insigth Desktop'.
        /// It is the one in the document like this. &lt;ObjectId&gt;634&lt;/ObjectId&gt;
        /// </summary>
        public string DeviceId
        {
            get { return _cameraModel.DeviceId; }

            set 
            {
                _cameraModel.DeviceId = value;
                // The notified name "DeviceID" differs from the property name DeviceId, so
                // bindings to DeviceId are not told of the change.
                OnPropertyChanged("DeviceID");      
            }
        }

        public PlayState VideoPlayState
        {
            get { return _playState; }
            set { _playState = value; }
        }
        #endregion       

        #region Properties
        /// <summary>
        /// Gets or sets the width of a viedoPictureBox.
        /// </summary>
        public int VideoWidth
        {
            get { return _videoWidth; }

            set
            {
                if (_videoWidth != value)
                {
                    _videoWidth = value;
                    OnPropertyChanged("VideoWidth");
                }
            }
        }

        /// <summary>
        /// Gets or sets the height of a viedoPictureBox.
        /// </summary>
        public int VideoHeight
        {
            get { return _videoHeight; }

            set
            {
                if (_videoHeight != value)
                {
                    _videoHeight = value;
                    OnPropertyChanged("VideoHeight");
                }
            }
        }

        /// <summary>
        /// Gets or sets whether this ViewModel's PTZ is enabled or not.
        /// </summary>
        public bool IsPtzEnabled
        {
            get { return _cameraModel.IsPtzEnabled; }

            set
            {
                _cameraModel.IsPtzEnabled = value;
                // The notified name "IsPTZEnabled" differs in case from IsPtzEnabled.
                OnPropertyChanged("IsPTZEnabled");
            }
        }

        /// <summary>
        /// Gets or sets whether this ViewModel's PTZ is initialized or not.
        /// </summary>
        public bool PtzInitialized
        {
            get { return _ptzInitialized; }

            set
            {
                if (_ptzInitialized != value)
                {
                    _ptzInitialized = value;
                    // The event fires only on a false-to-true transition; setting true again
                    // raises nothing.
                    if (_ptzInitialized)
                    {
                        this.OnPtzInitializedEvent(this, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets whether this ViewModel is initialized or not.
        /// </summary>
        public bool Initialized
        {
            get { return _initialized; }

            set
            {
                if (_initialized != value)
                {
                    _initialized = value;
                    if (_initialized)
                    {
                        this.OnInitializedEvent(this, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets whether a video player is visible or not.
        /// </summary>
        public bool IsVisible
        {
            get { return _isVisible; }

            set
            {
                if (_isVisible != value)
                {
                    _isVisible = value;
                    OnPropertyChanged("IsVisible");
                }
            }
        }

        /// <summary>
        /// Gets or sets a message to display.
        /// </summary>
        public string ProgressMessage
        {
            get { return _progressMessage; }

            set
            {
                if (_progressMessage != value)
                {
                    _progressMessage = value;
                    OnPropertyChanged("ProgressMessage");
                }
            }
        }

        /// <summary>
        /// Gets or sets whether a progress bar is visible or not.
        /// </summary>
        public bool IsConnectionProgress
        {
            get { return _isConnectionProgress; }

            set
            {
                if (_isConnectionProgress != value)
                {
                    _isConnectionProgress = value;
                    OnPropertyChanged("IsConnectionProgress");
                }
            }
        }

        #endregion
     
        #region IDisposable Members

        /// <summary>
        /// Releases all resources used by this ViewModel class. 
        /// </summary>
        public void Dispose()
        {
            Log.Info("Start VideoControlViewModel.Dispose() execution.");
            // Guarded so repeated calls dispose the viewer only once.
            if (!this.IsDisposed)
            {
                this.IsDisposed = true;

                if (this.PViewer != null)
                {
                    this.PViewer.Dispose();
                    this.PViewer = null;
                }

                if (this._replayVideoBackgroundWorker != null)
                {
                    this._replayVideoBackgroundWorker.Dispose();
                }
            }
        }
        #endregion   

        /// <summary>
        /// Clamps only the lower end: a speed below -8 becomes -8, while a positive value passes
        /// through unchanged.
        /// </summary>
        public void Reverse2X(float speed)
        {
            if (speed < (int)PlaySpeed.Reverse8X)
            {
                speed = (int)PlaySpeed.Reverse8X;
            }

            if (PViewer != null)
            {
                PViewer.TimelineVector = speed;

                // Changing the speed also resumes playback when paused, keeping VideoPlayState in
                // step with the viewer.
                if (VideoPlayState != PlayState.Playing)
                {
                    PViewer.play();
                    VideoPlayState = PlayState.Playing;
                }
            }
        }

        public void Reverse1X()
        {
            if (PViewer != null)
            {
                PViewer.TimelineVector = -1f;

                if (VideoPlayState != PlayState.Playing)
                {
                    PViewer.play();
                    VideoPlayState = PlayState.Playing;
                }
            }
        }

        /// <summary>
        /// Does nothing, and leaves VideoPlayState unchanged, when no viewer is attached.
        /// </summary>
        public void Pause()
        {
            if (PViewer != null)
            {
                PViewer.pause();
                VideoPlayState = PlayState.Paused;
            }
        }

        public void Resume()
        {
            if (PViewer != null)
            {
                PViewer.play();
                VideoPlayState = PlayState.Playing;
            }
        }

        public void Forward1X()
        {
            if (PViewer != null)
            {
                PViewer.TimelineVector = 1f;

                if (VideoPlayState != PlayState.Playing)
                {
                    PViewer.play();
                    VideoPlayState = PlayState.Playing;
                }
            }
        }

        /// <summary>
        /// Clamps only the upper end: 16 becomes 8, while a negative value passes through
        /// unchanged.
        /// </summary>
        public void Forward2X(float speed)
        {
            if (speed > (int)PlaySpeed.Forward8X)
            {
                speed = (int)PlaySpeed.Forward8X;
            }

            if (PViewer != null)
            {
                PViewer.TimelineVector = speed;

                if (VideoPlayState != PlayState.Playing)
                {
                    PViewer.play();
                    VideoPlayState = PlayState.Playing;
                }
            }
        }
    }
}
