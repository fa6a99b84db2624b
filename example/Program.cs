using System;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using AxLanveRex;
using SellaRen.ElviVexAPI;
using SellaRen.Models;
using SellaRen.UI.ViewModels;

namespace SellaRen.Example
{
    /// <summary>
    /// Does the host program's part: tests the login of a server configuration, then lists the
    /// server's cameras and their presets.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // The host machine has the real native control; here its stand-in answers.
            ServerModel.LandeRix = new LandeRixCtrlStandIn();
            XDocument serverConfig = XDocument.Load(args[0]);

            var viewModel = new ServerConfigViewModel(serverConfig);
            viewModel.TestConnectionCommand.Execute(null);
            while (!viewModel.IsTestConnectionEnabled)
            {
                Thread.Sleep(50);
            }
            Console.WriteLine("{0}: {1}", viewModel.HostOrIP, viewModel.TestResult);
            if (viewModel.TestResult != "Connected Successfully")
            {
                return 1;
            }

            ServerModel server = ServerModel.Parse(serverConfig.Root);
            XDocument cameras = new ElviVexAPIWrapper().DiscoverDescendents(server);
            foreach (XElement configuration in cameras.Descendants("configuration"))
            {
                CameraModel camera = CameraModel.Parse(configuration.Element(CameraModel.XML_ROOT));
                Console.WriteLine("Camera {0} {1}{2}", camera.DeviceId, camera.Name, camera.IsPtzEnabled ? " (PTZ)" : "");
                Console.WriteLine("  presets: {0}", camera.Presets == null ? "none" : string.Join(", ", camera.Presets.Select(preset => preset.ToString())));
            }
            return 0;
        }
    }
}
