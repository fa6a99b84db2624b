namespace SellaRen.UI.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Linq;
    using PluginSupport.ViewModels;
    using SellaRen.Actions;
    using SellaRen.Models;

    /// <summary>
    /// Action run time configuration for goto preset action
    /// </summary>
    public class GotoPresetConfigViewModel : NotifyPropertyChangedBase
    {
        private int _presetId;
        private bool _isConnectionProgress;
        private XDocument _xmlDeviceConfig;

        /// <summary>
        /// Instance of <see cref="BackgroundWorker" />.
        /// </summary>
        private BackgroundWorker isPtzCameraBackgroundWorker;

        /// <summary>
        /// The is ptz camera.
        /// </summary>
        private bool _isPtzCamera;

        /// <summary>
        /// The _presets list.
        /// </summary>
        private List<Preset> _presets;

        /// <summary>
        /// The _selected preset.
        /// </summary>
        private Preset _selectedPreset;

        /// <summary>
        /// The index.
        /// </summary>
        private int _index;

        /// <summary>
        /// Gets or sets the presets.
        /// </summary>
        /// <value>The presets.</value>
        public List<Preset> Presets
        {
            get
            {
                return this._presets;
            }

            set
            {
                if (this._presets != value)
                {
                    this._presets = value;
                    this.OnPropertyChanged("Presets");
                }
            }
        }

        /// <summary>
        /// Gets or sets the selected preset.
        /// </summary>
        /// <value>The selected preset.</value>
        public Preset SelectedPreset
        {
            get
            {
                return this._selectedPreset;
            }

            set
            {
                if (this._selectedPreset != value)
                {
                    this._selectedPreset = value;
                    if (_selectedPreset != null)
                    {
                        this.PresetId = _selectedPreset.Id;
                    }
                    this.OnPropertyChanged("SelectedPreset");
                }
            }
        }

        /// <summary>
        /// Gets or sets the preset id.
        /// </summary>
        /// <value>The preset id.</value>
        public decimal PresetId
        {
            get
            {
                return this._presetId;
            }

            set
            {
                if (this._presetId != value)
                {
                    this._presetId = (int)value;
                    this.OnPropertyChanged("PresetId");
                }
            }
        }

        /// <summary>
        /// Gets or sets the index.
        /// </summary>
        /// <value>The index.</value>
        public int Index
        {
            get
            {
                return this._index;
            }

            set
            {
                if (this._index != value)
                {
                    this._index = value;
                    this.OnPropertyChanged("Index");
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GotoPresetConfigViewModel" /> class.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <param name="xmlDeviceConfig">The XML device configuration.</param>
        public GotoPresetConfigViewModel(GotoPresetAction action, XDocument xmlDeviceConfig)
        {
            // Set before the worker starts so that every PTZ getter reports false until the
            // background check finishes.
            this.IsConnectionProgress = true;
            this._xmlDeviceConfig = xmlDeviceConfig;
            // This parse serves only the preset list; the worker parses the same document again on
            // its own thread.
            var camera = CameraModel.Parse(this._xmlDeviceConfig);

            // create background worker to check camera is having ptz device or not.
            this.isPtzCameraBackgroundWorker = new BackgroundWorker();
            this.isPtzCameraBackgroundWorker.DoWork += this.IsPtzCameraBackgroundWorker_DoWork;
            this.isPtzCameraBackgroundWorker.RunWorkerCompleted += this.IsPtzCameraBackgroundWorker_RunWorkerCompleted;
            // The worker is started before presets and PresetId are assigned, so its result may
            // arrive at any point after this line.
            this.isPtzCameraBackgroundWorker.RunWorkerAsync();

            if (camera != null && camera.Presets != null)
            {
                _presets = camera.Presets;
                if (_presets.Count > 0)
                {
                    // Selecting the first preset also copies its Id into the preset id field.
                    SelectedPreset = Presets[0];
                }
            }

            if (action != null)
            {
                // A saved action's preset id overrides the default first preset, and the listed
                // preset with that id, if there is one, is selected.
                PresetId = action.PresetId;
                SelectedPreset = _presets?.Find(p => p.Id == action.PresetId) ?? SelectedPreset;
            }
        }

        /// <summary>
        /// Gets the GotoPreset action in an XmlDocument form.
        /// </summary>
        /// <value>
        /// To XML.
        /// </value>
        public XDocument ToXml
        {
            get
            {
                // PresetId is a decimal for binding; Convert.ToInt32 rounds half to even, so a
                // value of 2.5 becomes 2.
                XDocument actionConfig = GotoPresetAction.GeneratePresetActionXml(Convert.ToInt32(this.PresetId));
                return actionConfig;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether IsConnectionProgress
        /// </summary>
        public bool IsConnectionProgress
        {
            get
            {
                return this._isConnectionProgress;
            }

            set
            {
                if (this._isConnectionProgress != value)
                {
                    this._isConnectionProgress = value;
                    this.OnPropertyChanged("IsConnectionProgress");
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether is ptz camera.
        /// </summary>
        /// <value>
        /// <c>true</c> if [is ptz camera]; otherwise, <c>false</c>.
        /// </value>
        public bool IsPtzCamera
        {
            get
            {
                // While the check is running this is false whatever the field holds, so the view
                // never shows a stale PTZ result.
                return !this._isConnectionProgress ? this._isPtzCamera : false;
            }
        }

        /// <summary>
        /// Whether Camera is Ptz or not
        /// </summary>
        public bool IsPtCamera
        {
            get
            {
                return !this._isConnectionProgress ? this._isPtzCamera : false;
            }

            set
            {
                if (this._isPtzCamera != value)
                {
                    this._isPtzCamera = value;
                    this.OnPropertyChanged("IsPtCamera");
                    this.OnPropertyChanged("IsPtzCamera");
                    this.OnPropertyChanged("IsNotPtzCamera");
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether is not ptz camera.
        /// </summary>
        /// <value>
        /// <c>true</c> if [is not ptz camera]; otherwise, <c>false</c>.
        /// </value>
        public bool IsNotPtzCamera
        {
            get
            {
                // Like IsPtzCamera, this is false while connecting, so both it and its opposite
                // are false at the same time during that period.
                return !this._isConnectionProgress ? !this.IsPtCamera : false;
            }
            set
            {
                // The setter stores the inverse: setting true when the field is true makes the
                // field false.
                if (this._isPtzCamera == value)
                {
                    this._isPtzCamera = !value;
                    this.OnPropertyChanged("IsPtCamera");
                    this.OnPropertyChanged("IsPtzCamera");
                    this.OnPropertyChanged("IsNotPtzCamera");
                }
            }
        }

        public bool IsNotPtorZCamera
        {
            get
            {
                return !this._isConnectionProgress ? !this.IsPtCamera : false;
            }
        }

        /// <summary>
        /// The IsPtzCameraBackgroundWorker_DoWork event handler method.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void IsPtzCameraBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread and writes the fields directly, with no change notification;
            // the completed handler raises the notifications afterwards on the starting thread.
            _isPtzCamera = ResolveIsPtCamera();
            _isConnectionProgress = false;
        }

        /// <summary>
        /// The IsPtzCameraBackgroundWorker_RunWorkerCompleted event handler method.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void IsPtzCameraBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // These names are raised together because all their getters depend on the
            // connection flag that the worker has just cleared.
            this.OnPropertyChanged("IsConnectionProgress");
            this.OnPropertyChanged("IsPtzCamera");
            this.OnPropertyChanged("IsNotPtzCamera");
            this.OnPropertyChanged("IsPtCamera");
            this.OnPropertyChanged("IsNotPtorZCamera");
        }

        /// <summary>
        /// Method to check the source camera is PTZ or not.
        /// </summary>
        /// <returns><c>true</c> if [is ptz camera] else <c>false</c>.</returns>
        private bool ResolveIsPtCamera()
        {
            bool isPtzCamera = false;

            // The document is parsed again here so that this thread works on its own model
            // instance.
            CameraModel camera = CameraModel.Parse(this._xmlDeviceConfig);
            if (camera != null)
            {
                CameraPtz cameraPtz = null;
                try
                {
                    // Creating the PTZ wrapper is what queries the device; any failure is logged
                    // and leaves the parsed IsPtzEnabled value in place.
                    cameraPtz = new CameraPtz(camera);
                    camera.IsPtzEnabled = cameraPtz.IsPtzEnabled;
                }
                catch (Exception ex)
                {
                    ElviVex.Log.Error(ex);
                }
                finally
                {
                    if (cameraPtz != null)
                    {
                        // Disposed in finally so the connection is released even when the query
                        // throws.
                        cameraPtz.Dispose();
                    }
                }

                if (camera.IsPtzEnabled)
                {
                    isPtzCamera = true;
                }
                else
                {
                    isPtzCamera = false;
                }
            }

            return isPtzCamera;
        }
    }
}
