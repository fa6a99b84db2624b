/*
 * Runs discovery against StandInServer.Server() and turns each configuration node of the returned
 * XDocument into a CameraModel. The second test changes the description that RecordingServer
 * loads. It swaps in an edited temporary copy and restores the original in a finally block,
 * because the first test expects the full description.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using AxLanveRex;
using SellaRen.ElviVexAPI;
using SellaRen.Models;
using Xunit;

namespace SellaRen.Tests
{
    public class DiscoveryTests
    {
        [Fact]
        public void DiscoverDescendentsListsTheDescribedCameras()
        {
            XDocument nodes = new ElviVexAPIWrapper().DiscoverDescendents(StandInServer.Server());

            // Each camera element is wrapped in a configuration element, and the cameras come back
            // in description order.
            var cameras = nodes.Descendants("configuration").Select(c => CameraModel.Parse(c.Element("camera"))).ToList();
            Assert.Equal(new[] { "Front Door", "Parking", "Lobby" }, cameras.Select(c => c.Name));
            Assert.Equal(new[] { "1", "2", "3" }, cameras.Select(c => c.DeviceId));
            Assert.Equal(new[] { true, true, false }, cameras.Select(c => c.IsPtzEnabled));
            Assert.Equal("localhost", cameras[0].Server.HostOrIP);
            Assert.All(nodes.Root.Element("node").Element("children").Elements("node"),
                       node => Assert.Equal("1149", node.Element("parentnamespaceid").Value));
        }

        [Fact]
        public void CamerasWithABlankIdAreSkippedButKeepTheirNumber()
        {
            string description = Path.GetTempFileName();
            string original = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "server.xml");
            XElement server = XElement.Load(original);
            // An id of a single space counts as blank.
            server.Elements("camera").First().Attribute("id").Value = " ";
            server.Save(description);
            try
            {
                RecordingServer.Load(description);
                XDocument nodes = new ElviVexAPIWrapper().DiscoverDescendents(StandInServer.Server());

                var cameras = nodes.Descendants("configuration").Select(c => CameraModel.Parse(c.Element("camera"))).ToList();
                Assert.Equal(new[] { "Parking", "Lobby" }, cameras.Select(c => c.Name));
                // Logical ids follow each camera's position in the description, so skipping the
                // first camera leaves the other two as 2 and 3 instead of renumbering them to 1
                // and 2.
                Assert.Equal(new uint[] { 2, 3 }, cameras.Select(c => c.LogicalId));
            }
            finally
            {
                // Reloading the original restores all three cameras for tests that run later in
                // the same process.
                RecordingServer.Load(original);
                File.Delete(description);
            }
        }
    }
}
