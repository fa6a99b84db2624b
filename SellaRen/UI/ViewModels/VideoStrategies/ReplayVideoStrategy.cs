/*
 * Plays recorded video for the model's replay begin and end times into the view model's picture
 * box. StartInitialize hides the view, flags progress and opens the replay into PViewer;
 * InitializeCompleted shows the view when PViewer is set. No PTZ control is set up for replay.
 */
using System;
using SellaRen.Models;

namespace SellaRen.UI.ViewModels.VideoStrategies
{
    public class ReplayVideoStrategy : VideoStrategyBase
    {
        public ReplayVideoStrategy(CameraModel model, VideoControlViewModel viewModel)
            : base(model, viewModel)
        {}
        protected override void StartInitialize()
        {
            ViewModel.IsVisible = false;
            ViewModel.IsConnectionProgress = true;

            try
            {
                ElviVex.Log.Info("ReplayVideoStrategy.StartInitialize - VideoInsight API wrapper run ReplayVideo.");

                ViewModel.PViewer = APIWrapper.ReplayVideo(ViewModel.VideoPictureBoxHandle, Model, Model.ReplayBeginTime, Model.ReplayEndTime);
                
                // A fixed 600 by 480 size is used regardless of VideoWidth and VideoHeight, and it
                // is skipped if ReplayVideo throws.
                SetPictureBoxSize(600, 480);
            }
            catch (Exception ec)
            {
                ViewModel.ProgressMessage = "Failed To Connect";
                System.Diagnostics.Trace.Write("VideoControlViewModel.PlayLiveVideoBackgroundWorkerDoWork execption catched. Error: " +
                            ec.Message);
            }
        }

        protected override void InitializeCompleted()
        {
            ViewModel.Initialized = true;
            ViewModel.IsConnectionProgress = false;

            if (ViewModel.PViewer != null)
            {
                ViewModel.IsVisible = true;
            }
            else
            {
                // A null viewer is reported as missing footage, and this message replaces a
                // "Failed To Connect" left by an exception in StartInitialize.
                ViewModel.ProgressMessage = "No replay video found to play";
            }

            ElviVex.Log.Info("VideoStrategyBase.PlayVideoBackgroundWorker_RunWorkerCompleted. Model.DeviceID=" + Model.DeviceId);
        }
    }
}
