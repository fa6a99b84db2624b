/*
 * Streams a camera's live video into the view model's picture box and reports the outcome through
 * view model flags. StartInitialize hides the video, flags a connection in progress, opens the
 * stream into PViewer, sets up PTZ when the model has a device id and falls back to a 450 by 450
 * size. InitializeCompleted reads PViewer, so it is meaningful only after StartInitialize has run.
 */
using System;
using System.Diagnostics;
using SellaRen.Models;

namespace SellaRen.UI.ViewModels.VideoStrategies
{
    public class LiveVideoStrategy : VideoStrategyBase
    {
        public LiveVideoStrategy(CameraModel model, VideoControlViewModel viewModel)
            : base(model, viewModel)
        {}

        protected override void StartInitialize()
        {
            ElviVex.Log.Info("Start LiveVideoStrategy.StartInitialize()");

            // Hidden here and made visible again only by InitializeCompleted once PViewer is set.
            ViewModel.IsVisible = false;
            ViewModel.IsConnectionProgress = true;

            try
            {
                ElviVex.Log.Info("VideoControlViewModel.StartInitialize()");
                ViewModel.PViewer = APIWrapper.PlayLiveVideo(ViewModel.VideoPictureBoxHandle, Model);
                ElviVex.Log.Info("VideoControlViewModel.StartInitialize(). ViewModel.DeviceID = "  + ViewModel.DeviceId);

                // PTZ setup is skipped for a blank or whitespace device id, leaving PtzWrapper and
                // IsPtzEnabled with whatever values they already held.
                if (!string.IsNullOrWhiteSpace(Model.DeviceId))
                {
                    ElviVex.Log.Info("VideoControlViewModel.StartInitialize(). Before ViewModel.PTZwrapper is created. Model.DeviceID={0}",
                            Model.DeviceId);

                    ViewModel.PtzWrapper = new CameraPtz(Model);
                    ViewModel.IsPtzEnabled = ViewModel.PtzWrapper.IsPtzEnabled;

                    ElviVex.Log.Info("VideoControlViewModel.StartInitialize(). After ViewModel.PTZwrapper is created. Model.DeviceID={0}",
                            Model.DeviceId);
                }

                // The default applies only when both sides are zero; a size of 0 by 300, for
                // example, is left as is and no resize is made here.
                if (ViewModel.VideoWidth == 0 && ViewModel.VideoHeight == 0)
                {
                    // The picture box is not resized to match the video resolution automatically.
                    // To prevent a small size picture box, a default of 450*450 is provided to client applications.
                    ViewModel.VideoWidth = 450;
                    ViewModel.VideoHeight = 450;
                    SetPictureBoxSize(ViewModel.VideoWidth, ViewModel.VideoHeight);
                }

                ElviVex.Log.Info("Finish LiveVideoStrategy.StartInitialize()");
            }
            catch (Exception ec)
            {
                // Also reached when CameraPtz throws after PViewer was assigned; PViewer then
                // stays set, so InitializeCompleted still shows the video.
                ViewModel.ProgressMessage = "Failed To Connect";
                Trace.Write("VideoControlViewModel.StartInitialize() execption catched. Error: " +
                            ec.Message);
                ElviVex.WriteToLog(ec);
            }
        }

        protected override void InitializeCompleted()
        {
            // Both initialized flags are set whether or not the connection succeeded; only
            // visibility and the message depend on PViewer.
            ViewModel.PtzInitialized = true;
            ViewModel.Initialized = true;
            ViewModel.IsConnectionProgress = false;

            // Success is judged from PViewer, which PlayLiveVideo leaves null when it fails.
            if (ViewModel.PViewer != null)
            {
                ViewModel.IsVisible = true;
            }
            else
            {
                ViewModel.ProgressMessage = "Failed To Connect";
            }

            ElviVex.Log.Info("LiveVideoStrategy.InitializeCompleted(). Model.DeviceID=" + Model.DeviceId);
        }
    }
}
