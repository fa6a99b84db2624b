using System;
using System.Windows.Forms;
using AxLanveRex;
using SellaRen.Models;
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
        /// Pumps the Windows Forms messages of this thread until the condition holds.
        /// </summary>
        public static void PumpUntil(Func<bool> condition)
        {
            DateTime limit = DateTime.Now.AddSeconds(20);
            while (!condition())
            {
                Assert.True(DateTime.Now < limit, "timed out");
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }
    }
}
