namespace SellaRen.UI.ViewModels
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Input;
    using PluginSupport.ViewModels;
    using PluginSupport.Commands;
    using SellaRen.Models;

    /// <summary>
    /// ViewModel class for GotoPreset action on the Camera.
    /// </summary>
    public class GotoPresetViewModel : NotifyPropertyChangedBase
    {
        /// <summary>
        /// The presetId.
        /// </summary>
        private int _presetId;

        /// <summary>
        /// The _camera ptz.
        /// </summary>
        private CameraPtz _cameraPtz;

        /// <summary>
        /// The select preset worker.
        /// </summary>
        private BackgroundWorker _selectPresetWorker;

        /// <summary>
        /// The _goto preset command.
        /// </summary>
        private RelayCommand<decimal> _gotoPresetCommand;

        /// <summary>
        /// The presets.
        /// </summary>
        private List<Preset> _presets;

        /// <summary>
        /// The selected preset.
        /// </summary>
        private Preset _selectedPreset;

        /// <summary>
        /// The index.
        /// </summary>
        private int _index;

        /// <summary>
        /// Gets or sets the presets.
        /// </summary>
        /// <value>
        /// The presets.
        /// </value>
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
        /// Gets or sets the PresetId.
        /// </summary>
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
        /// Gets or sets the selected preset.
        /// </summary>
        /// <value>
        /// The selected preset.
        /// </value>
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
                    // Choosing a preset sets both the id and the index; clearing the selection
                    // keeps them.
                    if (_selectedPreset != null)
                    {
                        this.PresetId = _selectedPreset.Id;
                        this.Index = _selectedPreset.Index;
                    }
                    this.OnPropertyChanged("SelectedPreset");
                }
            }
        }

        /// <summary>
        /// Gets or sets the index.
        /// </summary>
        /// <value>
        /// The index.
        /// </value>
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
        /// Initializes a new instance of the <see cref="GotoPresetViewModel" /> class.
        /// </summary>
        /// <param name="videoControlViewModel">The video control view model.</param>
        public GotoPresetViewModel(VideoControlViewModel videoControlViewModel)
        {
            // The PTZ wrapper is shared with the video control view model rather than owned here,
            // so this class never disposes it.
            _cameraPtz = videoControlViewModel.PtzWrapper;

            if (videoControlViewModel.CameraModel.Presets != null)
            {
                _presets = videoControlViewModel.CameraModel.Presets;
                if (_presets.Count > 0)
                {
                    SelectedPreset = Presets[0];
                }
            }

            // A single worker is reused for every request; a request made while a previous move
            // is still running is not started, since RunWorkerAsync would throw.
            _selectPresetWorker = new BackgroundWorker();
            _selectPresetWorker.DoWork += SelectPresetWorker_DoWork;
        }

        /// <summary>
        /// Gets the RelayCommand that will request the preset to go to.
        /// </summary>
        public ICommand GotoPresetCommand
        {
            get
            {
                if (_gotoPresetCommand == null)
                {
                    _gotoPresetCommand = new RelayCommand<decimal>(presetId =>
                        {
                            // The decimal command parameter is cast to uint, truncating fractions;
                            // a negative value throws OverflowException in a checked context and
                            // wraps otherwise.
                            GotoPreset((uint)presetId);
                        });
                }

                return _gotoPresetCommand;
            }
        }

        /// <summary>
        /// Starts moving the camera to the preset in the background.
        /// </summary>
        /// <param name="presetId">Id of the preset</param>
        public void GotoPreset(uint presetId)
        {
            if (!_selectPresetWorker.IsBusy)
            {
                _selectPresetWorker.RunWorkerAsync(presetId);
            }
        }

        /// <summary>
        /// Worker function that will go to the specified preset location.
        /// </summary>
        /// <param name="sender">Background worker</param>
        /// <param name="e">Arguments</param>
        private void SelectPresetWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            _cameraPtz.GotoPreset((int)(uint)e.Argument);
        }
    }
}
