using System;
using System.ComponentModel;
using System.Windows.Forms;
using static SellaRen.ElviVex;
using SellaRen.Models;
using SellaRen.ElviVexAPI;

namespace SellaRen.UI.ViewModels.VideoStrategies
{
    // class definition of video strategy base
    /// <summary>
    /// Represents the base class of the strategy pattern.
    /// </summary>
    public abstract class VideoStrategyBase
    {
        /// <summary>
        /// This is the strategy pattern's abstract method to override.
        /// </summary>
        protected abstract void StartInitialize();

        /// <summary>
        /// Represents a shared camera model.
        /// </summary>
        protected CameraModel Model
        {
            get;
            set;
        }

        /// <summary>
        /// Represents a shared video control view model.
        /// </summary>
        protected VideoControlViewModel ViewModel
        {
            get;
            set;
        }

        /// <summary>
        /// Represents ElviVex API interfaces.
        /// </summary>
        protected IElviVexWrapper APIWrapper;

        /// <summary>
        /// Represents a background routine to invoke strategy methods.
        /// </summary>
        protected BackgroundWorker PlayVideoBackgroundWorker = new BackgroundWorker();

        /// <summary>
        /// Initializes a new instance of the VideoStrategyBase class.
        /// </summary>
        /// <param name="model">Represents a shared camera model.</param>
        /// <param name="viewModel">Represents a shared video control view model.</param>
        protected VideoStrategyBase(CameraModel model, VideoControlViewModel viewModel)
        {
           // Failures are shown in a message box, leaving the strategy without its worker
           // handlers.
           try
           {
               this.Model = model;
               this.ViewModel = viewModel;
                                     
               // Takes the wrapper the view model created in its constructor, so both share one
               // instance.
               this.APIWrapper = viewModel.APIWrapper;

               PlayVideoBackgroundWorker.DoWork += PlayVideoBackgroundWorker_DoWork;
               PlayVideoBackgroundWorker.RunWorkerCompleted += PlayVideoBackgroundWorker_RunWorkerCompleted;
           }
            catch (Exception e)
           {
              MessageBox.Show("FAIL !! " + e.Message);
            }
        }
  
        // Plays a video.
        /// <summary>
        /// Invokes a background routine.
        /// </summary>
        virtual public void Play()
        {
            Log.Info("Start VideoStrategyBase.Play()");
            // Throws if the worker is still busy from a previous Play call.
            this.PlayVideoBackgroundWorker.RunWorkerAsync();
            Log.Info("Finish VideoStrategyBase.Play()");
        }

        // Sets a picture size.
        /// <summary>
        /// Passes the new picture box size to the view model when a device ID is set.
        /// </summary>
        /// <param name="width">Represents a new width value of a picture box.</param>
        /// <param name="height">Represents a new height value of a picture box.</param>
        protected void SetPictureBoxSize(int width, int height)
        {
            Log.Info("Start VideoStrategyBase.SetPictureBoxSize(int width, int height). width={0}, height={1}, Model.SessionID={2}", width.ToString(), height.ToString(), Model.DeviceId);

            // Without a device ID the size is not passed on, leaving the previous video size.
            if (!string.IsNullOrWhiteSpace(this.Model.DeviceId))
            {
                this.ViewModel.VideoWidth = width;
                this.ViewModel.VideoHeight = height;
                
            }
            Log.Info("Finish VideoStrategyBase.SetPictureBoxSize(int width, int height).");
        }
        
        private void PlayVideoBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
          // Runs on the thread that called Play, after StartInitialize in DoWork has finished or
          // thrown.
          this.InitializeCompleted();
        }

        /// <summary>
        /// If the play Video Background Worker ends job, this function will be invoked.
        /// </summary>
        virtual protected void InitializeCompleted()
        {
            // Initialized is set even on failure, so InitializedEvent signals completion, not
            // success.
            this.ViewModel.Initialized = true;
            this.ViewModel.IsConnectionProgress = false;

            // An empty device ID after StartInitialize is treated as a failed connection.
            if (!string.IsNullOrWhiteSpace(this.Model.DeviceId))
            {
                this.ViewModel.IsVisible = true;
            }
            else
            {
                this.ViewModel.ProgressMessage = "Failed To Connect";
            }
            Log.Info("VideoStrategyBase.PlayVideoBackgroundWorker_RunWorkerCompleted. Model.DeviceID=" + this.Model.DeviceId);
        }

        // Represents this Class' background job.
        private void PlayVideoBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            StartInitialize();
        }
    }
}
