using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using AxLanveRex;
using SellaRen.Models;
using SellaRen.UI.ViewModels;
using SellaRen.UI.WinFormControls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SellaRen.Tests
{
    /// <summary>
    /// Does the host's part: the stand-in native control as the shared client, and the stand-in
    /// server's configuration.
    /// </summary>
    public static class StandInServer
    {
        static StandInServer()
        {
            ServerModel.LandeRix = new LandeRixCtrlStandIn();
        }

        public static ServerModel Server(string password = "secret")
        {
            return new ServerModel { HostOrIP = "localhost", UserName = "admin", Password = password };
        }

        public static CameraModel Camera(string deviceId, bool isPtz = true)
        {
            return new CameraModel(deviceId, 1, "Camera " + deviceId, "", Server(), 0, true, isPtz, -1);
        }

        /// <summary>
        /// The described camera's state on the stand-in server.
        /// </summary>
        public static RecordingServer.Camera Described(int cameraId)
        {
            return RecordingServer.Current.Find("localhost", cameraId);
        }

        /// <summary>
        /// Has the background workers started on this thread from now on post their completion
        /// back to it, as the host's dispatcher does; PumpUntil runs them.
        /// </summary>
        public static void PostToThisThread()
        {
            SynchronizationContext.SetSynchronizationContext(new TestThreadContext());
        }

        /// <summary>
        /// Pumps the Windows Forms messages and the posted completions of this thread until the
        /// condition holds.
        /// </summary>
        public static void PumpUntil(Func<bool> condition)
        {
            DateTime limit = DateTime.Now.AddSeconds(20);
            while (!condition())
            {
                Assert.True(DateTime.Now < limit, "timed out");
                Application.DoEvents();
                var context = SynchronizationContext.Current as TestThreadContext;
                if (context != null)
                {
                    context.Run();
                }
                Thread.Sleep(10);
            }
        }

        private sealed class TestThreadContext : SynchronizationContext
        {
            private readonly ConcurrentQueue<Tuple<SendOrPostCallback, object>> _posted = new ConcurrentQueue<Tuple<SendOrPostCallback, object>>();

            public override void Post(SendOrPostCallback d, object state)
            {
                _posted.Enqueue(Tuple.Create(d, state));
            }

            public void Run()
            {
                Tuple<SendOrPostCallback, object> posted;
                while (_posted.TryDequeue(out posted))
                {
                    posted.Item1(posted.Item2);
                }
            }
        }
    }

    /// <summary>
    /// A VideoPictureBox on a form, played as VideoControlView plays it once its DataContext is
    /// the view model.
    /// </summary>
    public sealed class VideoHost : IDisposable
    {
        public readonly Form Form = new Form { ClientSize = new Size(640, 480) };
        public readonly VideoPictureBox PictureBox = new VideoPictureBox { Dock = DockStyle.Fill };
        public readonly VideoControlViewModel ViewModel;

        public VideoHost(VideoControlViewModel viewModel)
        {
            ViewModel = viewModel;
            Form.Controls.Add(PictureBox);
            Form.Show();
            PictureBox.InitializeCommands(viewModel.LiveVideoCommands);
            StandInServer.PostToThisThread();
            viewModel.PlayVideo(PictureBox.Handle);
            StandInServer.PumpUntil(() => viewModel.Initialized);
        }

        public void Dispose()
        {
            ViewModel.Dispose();
            Form.Dispose();
        }
    }
}
