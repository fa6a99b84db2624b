using SellaRen.Enums;
using SellaRen.Models;

namespace SellaRen.UI.ViewModels.VideoStrategies
{
    //uses Factory pattern
    /// <summary>
    /// Helps to play a video according to given spec.
    /// </summary>
    public static class Factory
    {
        /// <summary>
        /// Creates a VideoStrategyBase using concrete class by a given mode.
        /// </summary>
        /// <param name="model">Represents a camera model.</param>
        /// <param name="viewModel">Represents a view model.</param>
        /// <returns>A VideoStrategyBase instance.</returns>
        public static VideoStrategyBase Create(CameraModel model, VideoControlViewModel viewModel)
        {
            VideoStrategyBase returnValue = null;

            // LiveVideo and Configuration share the live strategy; the three recorded modes share
            // the replay strategy; any other mode yields null.
            switch (model.Mode)
            {
                case DisplayMode.LiveVideo:
                case DisplayMode.Configuration:
                    returnValue = new LiveVideoStrategy(model, viewModel);
                    break;

                case DisplayMode.ReplayRecordedVideo:
                case DisplayMode.RecordedVideoClip:
                case DisplayMode.RecordedVideo:
                    returnValue = new ReplayVideoStrategy(model, viewModel);
                    break;
            }

            return returnValue;
        }
    }
}
