namespace SellaRen.UI.ViewModels
{
    using System;
    using System.Xml.Linq;
    using SellaRen.Models;
    using PluginSupport.ViewModels;

    /// <summary>
    /// This is the configuration view model class for the camera where 
    /// any configurable logic exist for camera recording.
    /// </summary>
    public class CameraConfigViewModel : NotifyPropertyChangedBase, IDisposable
    {
        private CameraModel _cameraModel;
        private VideoControlViewModel _videoControlViewModel;

        /// <summary>
        /// Initializes a new instance of the <see cref="CameraConfigViewModel"/> class.
        /// </summary>
        /// <param name="cameraXml">
        /// Note: There may not be any active devices in the camera.
        /// </param>
        public CameraConfigViewModel(XDocument cameraXml, bool isInTrialMode)
        {
            // A null document leaves both the camera model and the video control view model unset,
            // so every property getter depends on a non-null document being passed.
            if (cameraXml != null)
            {
                string message;
                // When validation fails, the model stays null but the video control view model is
                // still built from it below; the validation message is not surfaced.
                if (CameraModel.Validate(cameraXml.Root, out message))
                {
                    _cameraModel = CameraModel.Parse(cameraXml);
                    _cameraModel.IsInTrialMode = isInTrialMode;
                }

                _videoControlViewModel = new VideoControlViewModel(_cameraModel);
                _videoControlViewModel.PropertyChanged += VideoControlViewModelPropertyChanged;
            }
        }

        /// <summary>
        /// Gets name of the camera device that is associated with deviceId.
        /// </summary>
        /// <value>
        /// The device name.
        /// </value>
        public string CameraName
        {
            get
            {
                return _cameraModel.Name;
            }
        }

        /// <summary>
        /// Network identification (GUID) for the Camera based on the supporting network transport.
        /// </summary>
        /// <value>The device unique identifier.</value>
        public string CameraUniqueId
        {
            get
            {
                return _cameraModel.DeviceId;
            }
        }

        /// <summary>
        /// Gets the camera logical identifier
        /// </summary>
        public string CameraLogicalId
        {
            get
            {
                // uint.MaxValue marks a logical id that has not been assigned, shown as "Not Set"
                // instead of 4294967295.
                return _cameraModel.LogicalId == uint.MaxValue ? "Not Set" : _cameraModel.LogicalId.ToString();
            }
        }

        /// <summary>
        /// Gets camera is allow ptz.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is Ptz camera. otherwise; <c>false</c>.
        /// </value>
        public bool IsPTZEnabled
        {
            get
            {
                return _cameraModel.IsPtzEnabled;
            }
        }

        /// <summary>
        /// PreRecord seconds before event occurs to save with recording.
        /// </summary>
        /// <value>The pre record time.</value>
        public decimal PreRecordTime
        {
            get
            {
                return _cameraModel.PreRecordTime.Value;
            }

            set
            {
                // The bound value is decimal but the model stores an int; the comparison is done
                // before truncation, so 5.7 differs from 5 and is then saved as 5.
                if (_cameraModel.PreRecordTime.Value != value)
                {
                    // The cast truncates toward zero, so 5.9 seconds is stored as 5.
                    _cameraModel.PreRecordTime.Value = (int)value;
                    OnPropertyChanged("PreRecordTime");
                }
            }
        }

        /// <summary>
        /// PostRecord time used to stop an Event recording after it has occurred.
        /// </summary>
        /// <value>The post record time.</value>
        public decimal PostRecordTime
        {
            get
            {
                return _cameraModel.PostRecordTime.Value;
            }

            set
            {
                if (_cameraModel.PostRecordTime.Value != value)
                {
                    _cameraModel.PostRecordTime.Value = (int)value;
                    OnPropertyChanged("PostRecordTime");
                }
            }
        }

        /// <summary>
        /// Gets or sets VideoControlViewModel, using this object we get the live video and recorded video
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
        /// Gets or sets RecordEventId
        /// </summary>
        public long RecordEventId
        {
            get
            {
                return _cameraModel.RecordEventId;
            }

            set
            {
                if (_cameraModel.RecordEventId != value)
                {
                    // The cast to int keeps only the low 32 bits of the long, so ids above
                    // int.MaxValue do not survive the round trip.
                    _cameraModel.RecordEventId = (int)value;
                }
            }
        }

        public XDocument GetDeviceConfig(out bool refreshNeed)
        {
            // The flag is read before the model is serialized, reporting whether the caller should
            // reload the device after saving this configuration.
            refreshNeed = _cameraModel.IsChanged;
            return _cameraModel.ToXmlDocument();
        }

        public bool Validate(out string errormessage)
        {
            bool valid = true;
            errormessage = string.Empty;
            return valid;
        }

        public void Dispose()
        {
            _videoControlViewModel?.Dispose();
        }

        /// <summary>
        /// Only the PTZ flag is relayed, so the view bound to this object refreshes IsPTZEnabled
        /// when the video control discovers the camera's PTZ capability.
        /// </summary>
        private void VideoControlViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsPTZEnabled")
            {
                OnPropertyChanged("IsPTZEnabled");
            }
        }
    }
}
