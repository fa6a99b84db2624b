using System.Linq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using SellaRen.Models;
using SellaRen.ElviVexAPI;
using PluginSupport.ViewModels;
using PluginSupport.Commands;
using SellaRen.Enums;
using System.Xml.Linq;

namespace SellaRen.UI.ViewModels
{
    // class ViewModel for config UI.
    /// <summary>
    /// Represents the ViewModel for the server config dialog box.
    /// </summary>
    public class ServerConfigViewModel : NotifyPropertyChangedBase, IDataErrorInfo, IDisposable
    {
        // Represents the command for testing the login.
        private RelayCommand _testConnectionCommand;

        // Indicates whether this VM is testing connection status or not.
        private bool _isTestConnectionProgress;

        // Represents the server model.
        private readonly ServerModel _model;

        // Represents time zones.
        private ReadOnlyCollection<TimeZoneInfo> _timeZones;

        // Tests the connection to the ElviVex server in the background.
        private readonly BackgroundWorker _testConnectionBackgroundWorker = new BackgroundWorker();       

        // Stores validation errors that occurred on data bindings.
        private Dictionary<string, string> Errors = new Dictionary<string, string>();
        /// <summary>
        /// While true, the indexer still records errors in Errors but returns null, so a fresh
        /// dialog shows no red fields until Validate or a test attempt turns this off.
        /// </summary>
        private bool _suppressValidators = true;        

        /// <summary>
        /// Initializes a new instance of the ServerConfigViewModel class.
        /// </summary>
        /// <param name="serverConfig">Represents an XML document.</param>
        public ServerConfigViewModel(XDocument serverConfig)
        {
            // A config that fails to parse throws with TryParse's error message.
            if (serverConfig != null)
            {
                string errorMessage;
                if (!ServerModel.TryParse(serverConfig.Root, out _model, out errorMessage))
                {
                    throw new ArgumentException(errorMessage, "serverConfig");
                }
            }
            else      // new server.
            {
                // No XML means a new server, which GetDeviceConfig uses to skip the refresh flag.
                _model = new ServerModel(true);
            }

            _timeZones = TimeZoneInfo.GetSystemTimeZones();
           
            // Handlers are attached once here; the command only starts the worker when it is not
            // busy, since RunWorkerAsync throws if it already is.
            _testConnectionBackgroundWorker.DoWork += TestConnectionBackgroundWorkerDoWork;
            _testConnectionBackgroundWorker.RunWorkerCompleted += TestConnectionBackgroundWorkerRunWorkerCompleted;           
        }

        /// <summary>
        /// Gets or sets a string for a host or an IP.
        /// </summary>
        public string HostOrIP
        {
            get { return _model.HostOrIP; }

            set
            {
                if (_model.HostOrIP != value)
                {
                    // Update the value in the model and set 
                    // a flag, as well as notify the UI of the change.
                    _model.HostOrIP = value;
                    // IsChanged drives refreshNeed in GetDeviceConfig, so every editable field
                    // sets it on a real change.
                    _model.IsChanged = true;
                    OnPropertyChanged("HostOrIP");
                }
            }
        }

        /// <summary>
        /// Gets or sets a string for a data port.
        /// </summary>
        public string DataPort
        {
            get { return _model.DataPort; }

            set
            {
                if (_model.DataPort != value)
                {
                    _model.DataPort = value;
                    _model.IsChanged = true;
                    OnPropertyChanged("DataPort");
                }
            }
        }

        /// <summary>
        /// Gets or sets a string for a command port.
        /// </summary>
        public string CommandPort
        {
            get { return _model.CommandPort; }

            set
            {
                if (_model.CommandPort != value)
                {
                    _model.CommandPort = value;
                    _model.IsChanged = true;
                    OnPropertyChanged("CommandPort");
                }
            }
        }

        /// <summary>
        /// Gets or sets a string for a user name.
        /// </summary>
        public string UserName
        {
            get { return _model.UserName; }

            set
            {
                if (_model.UserName != value)
                {
                    _model.UserName = value;
                    _model.IsChanged = true;
                    OnPropertyChanged("UserName");
                }
            }
        }

        /// <summary>
        /// Gets or sets a string for a password.
        /// </summary>
        public string Password
        {
            get { return _model.Password; }

            set
            {
                if (_model.Password != value)
                {
                    _model.Password = value;
                    _model.IsChanged = true;
                    OnPropertyChanged("Password");
                }
            }
        }

        /// <summary>
        /// Gets time zones.
        /// </summary>
        public ReadOnlyCollection<TimeZoneInfo> TimeZones
        {
            get { return _timeZones; }
        }

        /// <summary>
        /// Gets or sets a time zone.
        /// </summary>
        public TimeZoneInfo ServerTimeZone
        {
            get { return _model.ServerTimeZone; }

            set
            {
                if (_model.ServerTimeZone != value)
                {
                    _model.ServerTimeZone = value;
                    _model.IsChanged = true;
                    OnPropertyChanged("ServerTimeZone");
                }
            }
        }

        /// <summary>
        /// Gets or sets a string to indicate test reult.
        /// </summary>
        public string TestResult
        {
            // TestResult is shown to the user but does not set IsChanged, so a test alone never
            // requests a refresh.
            get { return _model.TestResult; }

            set
            {
                if (value != _model.TestResult)
                {
                    _model.TestResult = value;
                    OnPropertyChanged("TestResult");
                }
            }
        }

        /// <summary>
        /// Gets whether the test connect button is enabled or not.
        /// </summary>
        public bool IsTestConnectionEnabled
        {
            // Derived from the worker state, so it has no setter; the worker handlers raise its
            // change notification by name.
            get { return !_testConnectionBackgroundWorker.IsBusy; }
        }

        /// <summary>
        /// Gets or sets whether to show the progess bar or not.
        /// </summary>
        public bool IsTestConnectionProgress
        {
            get { return _isTestConnectionProgress; }

            set
            {
                if (_isTestConnectionProgress != value)
                {
                    _isTestConnectionProgress = value;
                    OnPropertyChanged("IsTestConnectionProgress");
                }
            }
        }

        /// <summary>
        /// Gets the command that will be executed when the test connection button is clicked.
        /// </summary>
        public ICommand TestConnectionCommand
        {
            get
            {
                if (_testConnectionCommand == null)
                {
                    _testConnectionCommand = new RelayCommand(() =>
                        {
                            // Run test connection assync.
                            if (!_testConnectionBackgroundWorker.IsBusy)
                            {
                                // Errors is filled only when the binding engine queries the
                                // indexer, so it reflects the last validated values, not
                                // necessarily the current ones.
                                if (Errors.Count == 0)
                                {
                                    _testConnectionBackgroundWorker.RunWorkerAsync();
                                }
                                else
                                {
                                    // Enable validator not to skip.
                                    DisableSuppressValidators();
                                }
                            }
                        });
                }

                return _testConnectionCommand;
            }
        }

        /// <summary>
        /// Gets whether the current vm has errors or not.
        /// </summary>
        public string Error
        {
            get
            {
                string returnValue = null;
                if ((Errors != null) && (Errors.Count > 0))
                {
                    // Returns the first recorded error only; Dictionary enumeration order is not a
                    // documented contract.
                    returnValue = Errors.ToList()[0].Value;
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Gets the error message for the property with the given name.
        /// </summary>
        /// <param name="columnName">Represents a property name.</param>
        /// <returns>The error message for the property.</returns>
        public string this[string columnName]
        {
            get
            {
                // Perform validation for the specified field.
                string errorMessage = null;
                // Removing first keeps at most one entry per property and clears it once the value
                // becomes valid, so Add below never sees a duplicate key.
                Errors.Remove(columnName);
                if (columnName == "HostOrIP")
                {
                    if (string.IsNullOrEmpty(HostOrIP))
                    {
                        errorMessage = "A host is required";
                    }
                }
                else if (columnName == "DataPort")
                {
                    // Whitespace counts as empty for ports but not for the host or user name,
                    // which only reject null or "".
                    if (string.IsNullOrWhiteSpace(DataPort))
                    {
                        errorMessage = "DataPort value must be between 0 and 65535";
                    }
                    else
                    {
                        int dataPort;
                        if (int.TryParse(DataPort, out dataPort))
                        {
                            // Bounds are inclusive: "0" and "65535" pass, "65536" and "-1" fail; a
                            // value beyond int range fails TryParse and reports "must be numeric".
                            if ((dataPort < 0) || (dataPort > 65535))
                            {
                                errorMessage = "DataPort value must be between 0 and 65535";
                            }
                        }
                        else
                        {
                            errorMessage = "DataPort value must be numeric";
                        }
                    }
                }
                else if (columnName == "CommandPort")
                {
                    if (string.IsNullOrWhiteSpace(CommandPort))
                    {
                        errorMessage = "CommandPort value must be between 0 and 65535";
                    }
                    else
                    {
                        int commandPort;
                        if (int.TryParse(CommandPort, out commandPort))
                        {
                            if ((commandPort < 0) || (commandPort > 65535))
                            {
                                errorMessage = "CommandPort value must be between 0 and 65535";
                            }
                        }
                        else
                        {
                            errorMessage = "CommandPort value must be numeric";
                        }
                    }
                }
                else if (columnName == "UserName")
                {
                    if (string.IsNullOrEmpty(UserName))
                    {
                        errorMessage = "Username cannot be null or empty string";
                    }
                }

                // If we have an error, return it.
                if (!string.IsNullOrEmpty(errorMessage))
                {
                   Errors.Add(columnName, errorMessage);
                }

                // Suppression hides the message from the UI only; the error stays in Errors and
                // still blocks Validate and the test command.
                if (_suppressValidators)
                {
                    errorMessage = null;
                }

                return errorMessage;
            }
        }

        /// <summary>
        /// Validates whether the current error is null or not.
        /// </summary>
        /// <param name="errormessage">Represents an error message.</param>
        public bool Validate(out string errormessage)
        {
            bool isValid = true;
            errormessage = string.Empty;
            // Validity is judged from Errors as last filled by the indexer, before the
            // re-validation below runs.
            if (Errors.Count > 0)
            {
                errormessage = Errors.ToList()[0].Value;
                isValid = false;
            }

            // Enable validator not to skip.
            DisableSuppressValidators();

            return isValid;
        }

        private void DisableSuppressValidators()
        {
            // Raising change notifications makes the bindings query the indexer again, now
            // returning messages instead of null.
            _suppressValidators = false;
            OnPropertyChanged("HostOrIP");
            OnPropertyChanged("DataPort");
            OnPropertyChanged("CommandPort");
            OnPropertyChanged("UserName");
            OnPropertyChanged("Password");
            OnPropertyChanged("ServerTimeZone");        
            OnPropertyChanged("Error");
        }

        /// <summary>
        /// Gets the current XML document.
        /// </summary>
        /// <param name="refreshNeed">Represents whether refreshing is needed or not.</param>
        /// <returns>The XML document.</returns>
        public XDocument GetDeviceConfig(out bool refreshNeed)
        {
            XDocument returnValue = null;
            refreshNeed = false;
            string errorMessage;
            // Returns null when any recorded error exists, so callers must handle a null document.
            if (Validate(out errorMessage))
            {
                returnValue = _model.ToXmlDocument();

                // If a server is added,ther is no need for refreshing.
                if (_model.IsChanged && !_model.IsNew)
                {
                    refreshNeed = true;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Releases all resources used by this ViewModel class. 
        /// </summary>
        public void Dispose()
        {                     
            if (_testConnectionBackgroundWorker != null)
            {
                _testConnectionBackgroundWorker.Dispose();
            }
        }     

        private void TestConnectionBackgroundWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the thread that started the worker, so the progress bar and button state are
            // restored there.
            IsTestConnectionProgress = false;
            OnPropertyChanged("IsTestConnectionEnabled");
        }

        // Tests connection to ElviVex server.
        private void TestConnectionBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            // DoWork runs on a pool thread; the property changes raised here come from that
            // thread.
            ElviVexAPIWrapper apiWrapper = new ElviVexAPIWrapper();

            // Set visibility of the progress control to 'Visible' explicitly.
            this.IsTestConnectionProgress = true;
            OnPropertyChanged("IsTestConnectionEnabled");

            // Test only when a model is valid.
            if (Errors.Count == 0)
            {
                TestResult = "Testing ...";

                // Test logging.
                ResultCode resultCode = apiWrapper.TestLogin(_model);
                // Any result other than ResultCode_Success is reported as the same failure text.
                if (resultCode == ResultCode.ResultCode_Success)
                {
                    TestResult = "Connected Successfully";
                }
                else
                {
                    TestResult = "Failed To Connect";
                }
            }
        }                      
    }
}
