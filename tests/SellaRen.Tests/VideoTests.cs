/*
 * Drives VideoControlViewModel and ReplayVideoViewModel through VideoHost, whose picture box holds
 * the camera's viewer. Checks cover live playback, mouse-driven pan, tilt and zoom, hover regions
 * and replay speed. Mouse events are raised by calling the picture box's protected handlers, and
 * each camera move is read back through StandInServer.Described. Replay view models work on their
 * own CameraModel, whose begin and end times come from the ReplayOffset.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using SellaRen.Enums;
using SellaRen.Models;
using SellaRen.UI.ViewModels;
using Xunit;

namespace SellaRen.Tests
{
    public class VideoTests
    {
        /// <summary>
        /// OnMouseMove, OnMouseDown and OnMouseUp are protected members of Control, so they are
        /// found by reflection and invoked with one click and zero wheel delta. Virtual dispatch
        /// then reaches the picture box's overrides.
        /// </summary>
        private static void Mouse(Control control, string handler, MouseButtons button, int x, int y)
        {
            typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                           .Invoke(control, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
        }

        [Fact]
        public void LiveVideoPlaysTheCameraInThePictureBox()
        {
            CameraModel camera = StandInServer.Camera("1");
            using (var host = new VideoHost(new VideoControlViewModel(camera)))
            {
                Assert.True(host.ViewModel.IsVisible);
                // The view model's viewer and the picture box's first child are both the camera's
                // AxLandeRix control.
                Assert.Same(camera.AxLandeRix, host.ViewModel.PViewer);
                Assert.Same(camera.AxLandeRix, host.PictureBox.Controls[0]);
                Assert.True(host.ViewModel.IsPtzEnabled);
                Assert.NotNull(host.ViewModel.PtzWrapper);
                // Live video of camera 1 is 450 wide, while the replay of camera 2 below is 600.
                Assert.Equal(450, host.ViewModel.VideoWidth);
            }

            // A refused login is shown.
            CameraModel refused = StandInServer.Camera("1");
            refused.Server.Password = "wrong";
            var viewModel = new VideoControlViewModel(refused);
            var changed = new List<string>();
            viewModel.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
            // With the login refused, PlayVideo sets ProgressMessage and raises PropertyChanged
            // for it.
            viewModel.PlayVideo(IntPtr.Zero);
            Assert.Equal("Not Connected.", viewModel.ProgressMessage);
            Assert.Contains("ProgressMessage", changed);
        }

        [Fact]
        public void MouseOnTheEdgesPansAndTiltsAndTheWheelCommandZooms()
        {
            CameraModel camera = StandInServer.Camera("1");
            using (var host = new VideoHost(new VideoControlViewModel(camera)))
            {
                // InitializeDisplayMode is called first with the view model's mode and PTZ flag,
                // and the hover handling depends on both.
                host.PictureBox.InitializeDisplayMode(host.ViewModel.DisplayMode, host.ViewModel.IsPtzEnabled);

                // The move sets the hover region, and the press starts a move for it: (10,240) is
                // on the left edge away from the corners, which gives cmdPanLeft.
                Mouse(host.PictureBox, "OnMouseMove", MouseButtons.None, 10, 240);
                Mouse(host.PictureBox, "OnMouseDown", MouseButtons.Left, 10, 240);
                Assert.Equal("cmdPanLeft", StandInServer.Described(1).Move);
                // Releasing the button clears the move.
                Mouse(host.PictureBox, "OnMouseUp", MouseButtons.Left, 10, 240);
                Assert.Null(StandInServer.Described(1).Move);

                // Leaving the region that started the move stops the camera.
                Mouse(host.PictureBox, "OnMouseMove", MouseButtons.None, 630, 470);
                Mouse(host.PictureBox, "OnMouseDown", MouseButtons.Left, 630, 470);
                Assert.Equal("cmdDownRight", StandInServer.Described(1).Move);
                Mouse(host.PictureBox, "OnMouseMove", MouseButtons.None, 320, 240);
                Assert.Null(StandInServer.Described(1).Move);

                // A positive parameter zooms in and a negative one zooms out, and
                // StopMovingCommand clears the move.
                host.ViewModel.LiveVideoCommands.ZoomCommand.Execute(120);
                Assert.Equal("cmdZoomIn", StandInServer.Described(1).Move);
                host.ViewModel.LiveVideoCommands.ZoomCommand.Execute(-120);
                Assert.Equal("cmdZoomOut", StandInServer.Described(1).Move);
                host.ViewModel.LiveVideoCommands.StopMovingCommand.Execute(null);
                Assert.Null(StandInServer.Described(1).Move);
            }
        }

        [Fact]
        public void HoverRegionsSplitTheVideoIntoEdgesCornersAndCentre()
        {
            using (var host = new VideoHost(new VideoControlViewModel(StandInServer.Camera("1"))))
            {
                host.PictureBox.InitializeDisplayMode(DisplayMode.LiveVideo, true);
                // Each tuple holds x, y and the expected region: corners combine pan and tilt,
                // edges give one direction, and the centre gives Zoom.
                var expected = new[]
                {
                    Tuple.Create(10, 10, PtzHoverRegion.PanLeftTiltUp), Tuple.Create(320, 10, PtzHoverRegion.TiltUp),
                    Tuple.Create(630, 10, PtzHoverRegion.PanRightTiltUp), Tuple.Create(630, 240, PtzHoverRegion.PanRight),
                    Tuple.Create(320, 470, PtzHoverRegion.TiltDown), Tuple.Create(10, 470, PtzHoverRegion.PanLeftTiltDown),
                    Tuple.Create(320, 240, PtzHoverRegion.Zoom), Tuple.Create(50, 50, PtzHoverRegion.TiltUp),
                };
                // (50,50) gives TiltUp rather than PanLeftTiltUp, so at that point the top band
                // applies but the left band does not.
                foreach (var point in expected)
                {
                    Mouse(host.PictureBox, "OnMouseMove", MouseButtons.None, point.Item1, point.Item2);
                    Assert.Equal(point.Item3, host.PictureBox.hoverRegion);
                }

                // Replay never steers the camera.
                host.PictureBox.InitializeDisplayMode(DisplayMode.ReplayRecordedVideo, true);
                Mouse(host.PictureBox, "OnMouseMove", MouseButtons.None, 10, 10);
                Assert.Equal(PtzHoverRegion.None, host.PictureBox.hoverRegion);
            }
        }

        [Fact]
        public void ReplayOfAnOffsetPlaysTheRecordedSpanOnly()
        {
            CameraModel camera = StandInServer.Camera("2");
            var menuCommands = new VideoControlViewModel(camera).LiveVideoContextCommands;
            ReplayOffset hourAgo = ReplayOffset.Enumerate(camera)[3];
            // Index 3 of Enumerate is the one-hour offset, and the context menu's ReplayCommand
            // accepts it.
            Assert.True(menuCommands.ReplayCommand.CanExecute(hourAgo));

            var replay = new ReplayVideoViewModel(hourAgo);
            // The replay gets its own CameraModel instance, and its view model is in
            // ReplayRecordedVideo mode.
            Assert.NotSame(camera, replay.VideoControlViewModel.CameraModel);
            Assert.Equal(DisplayMode.ReplayRecordedVideo, replay.VideoControlViewModel.DisplayMode);
            using (var host = new VideoHost(replay.VideoControlViewModel))
            {
                Assert.NotNull(host.ViewModel.PViewer);
                Assert.True(host.ViewModel.IsVisible);
                Assert.Equal(600, host.ViewModel.VideoWidth);
            }

            // Camera 2 recorded nothing in the last 30 seconds.
            var notRecorded = new ReplayVideoViewModel(ReplayOffset.Enumerate(camera)[0]);
            using (var host = new VideoHost(notRecorded.VideoControlViewModel))
            {
                // With no recording in the span, the viewer stays null, the view is hidden and
                // ProgressMessage says why.
                Assert.Null(host.ViewModel.PViewer);
                Assert.False(host.ViewModel.IsVisible);
                Assert.Equal("No replay video found to play", host.ViewModel.ProgressMessage);
            }
        }

        [Fact]
        public void ReplayWindowStartsTheOffsetBeforeNowInTheServersTimeZone()
        {
            CameraModel camera = StandInServer.Camera("1");
            camera.Server.ServerTimeZone = TimeZoneInfo.Utc;
            // -3725 seconds is 1 h 2 min 5 s, and the span from begin to end must equal 3725
            // seconds to whole-second precision.
            var replay = new ReplayVideoViewModel(new ReplayOffset(-3725, "1:02:05", camera));

            CameraModel replayed = replay.VideoControlViewModel.CameraModel;
            Assert.Equal(TimeSpan.FromSeconds(3725).TotalSeconds, (replayed.ReplayEndTime - replayed.ReplayBeginTime).TotalSeconds, 0);
            // With the server zone set to UTC, the end time must fall between 0 and 5 seconds
            // before DateTime.UtcNow.
            Assert.InRange((DateTime.UtcNow - replayed.ReplayEndTime).TotalSeconds, 0, 5);
        }

        [Fact]
        public void ReplaySpeedButtonsStepAndClampTheSpeed()
        {
            CameraModel camera = StandInServer.Camera("1");
            var replay = new ReplayVideoViewModel(ReplayOffset.Enumerate(camera)[3]);
            using (var host = new VideoHost(replay.VideoControlViewModel))
            {
                var viewer = host.ViewModel.PViewer;
                // From normal speed, Forward2X gives 2x, and F2XToolTip shows the next step, +4.
                replay.Forward2XCommand.Execute(null);
                Assert.Equal(2f, viewer.TimelineVector);
                Assert.Equal("+4", replay.F2XToolTip);
                replay.Forward2XCommand.Execute(null);
                // The next two steps give 4 and then 8, and at 8 the tooltip reads +8.
                replay.Forward2XCommand.Execute(null);
                Assert.Equal("+8", replay.F2XToolTip);
                // A fourth step keeps the speed at 8, the upper limit.
                replay.Forward2XCommand.Execute(null);
                Assert.Equal(8f, viewer.TimelineVector);

                // Reversing during forward play starts at -2 instead of stepping down from 8, and
                // the forward tooltip resets to +2.
                replay.Reverse2XCommand.Execute(null);
                Assert.Equal(-2f, viewer.TimelineVector);
                Assert.Equal("+2", replay.F2XToolTip);
                // Three more reverse steps go to -4, then -8, then stay at -8.
                replay.Reverse2XCommand.Execute(null);
                replay.Reverse2XCommand.Execute(null);
                replay.Reverse2XCommand.Execute(null);
                Assert.Equal(-8f, viewer.TimelineVector);
                Assert.Equal("-8", replay.R2XToolTip);

                // After pausing, the pause tooltip reads "Pause Video", and Reverse1X resumes play
                // at -1.
                replay.PauseCommand.Execute(null);
                Assert.Equal(PlayState.Paused, host.ViewModel.VideoPlayState);
                Assert.Equal("Pause Video", replay.PauseToolTip);
                replay.Reverse1XCommand.Execute(null);
                Assert.Equal(-1f, viewer.TimelineVector);
                Assert.Equal(PlayState.Playing, host.ViewModel.VideoPlayState);
                replay.Forward1XCommand.Execute(null);
                Assert.Equal(1f, viewer.TimelineVector);

                // Calling the view model directly with 16 or -16 is also limited to 8 and -8.
                host.ViewModel.Forward2X(16);
                Assert.Equal(8f, viewer.TimelineVector);
                host.ViewModel.Reverse2X(-16);
                Assert.Equal(-8f, viewer.TimelineVector);
            }
        }
    }
}
