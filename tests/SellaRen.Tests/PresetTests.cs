/*
 * Exercises presets against StandInServer: the live-video preset picker, the configuration view
 * for a GotoPresetAction, the preset list parsed from the server, and the calls CameraPtz refuses.
 * Camera moves and preset loading finish later, so the tests call StandInServer.PumpUntil until
 * the described camera or the view model reports the expected state.
 */
using System.Linq;
using System.Xml.Linq;
using SellaRen.Actions;
using SellaRen.Enums;
using SellaRen.Models;
using SellaRen.UI.ViewModels;
using Xunit;

namespace SellaRen.Tests
{
    public class PresetTests
    {
        [Fact]
        public void GotoPresetFromTheLiveVideoSendsTheCameraToTheSelectedPreset()
        {
            using (var host = new VideoHost(new VideoControlViewModel(StandInServer.Camera("1"))))
            {
                var viewModel = new GotoPresetViewModel(host.ViewModel);
                // A new picker starts on preset 1.
                Assert.Equal(1m, viewModel.PresetId);
                // Presets[2] has id 3 and the label "Lot-B", so the command below sends the camera
                // there.
                viewModel.SelectedPreset = viewModel.Presets[2];

                viewModel.GotoPresetCommand.Execute(viewModel.PresetId);
                // A request made while a move runs is not started.
                viewModel.GotoPreset(2);
                StandInServer.PumpUntil(() => StandInServer.Described(1).Preset == "Lot-B");

                // The command's preset is the one the camera goes to, whatever is selected.
                var other = new GotoPresetViewModel(host.ViewModel);
                other.GotoPresetCommand.Execute(2m);
                StandInServer.PumpUntil(() => StandInServer.Described(1).Preset == "Gate");
                other.SelectedPreset = null;
                // With the selection cleared, PresetId reads 1.
                Assert.Equal(1m, other.PresetId);
            }
        }

        [Fact]
        public void GotoPresetActionIsConfiguredForAPtzCamera()
        {
            XDocument camera = StandInServer.Camera("2").ToXmlDocument();
            var viewModel = new GotoPresetConfigViewModel(new GotoPresetAction(2), camera);
            // The presets and the PTZ flag are checked only after IsConnectionProgress clears, so
            // the test pumps until then.
            StandInServer.PumpUntil(() => !viewModel.IsConnectionProgress);

            Assert.True(viewModel.IsPtzCamera);
            Assert.Equal(new[] { "1. Entry", "2. Exit" }, viewModel.Presets.Select(p => p.ToString()));
            Assert.Equal(2m, viewModel.PresetId);
            Assert.Equal("2. Exit", viewModel.SelectedPreset.ToString());
            // The action's preset id 2 selects "2. Exit", and ToXml writes the id of whichever
            // preset is selected.
            Assert.Equal("2", viewModel.ToXml.Root.Element(GotoPresetAction.XML_PRESET_ID).Value);

            viewModel.SelectedPreset = viewModel.Presets[0];
            Assert.Equal("1", viewModel.ToXml.Root.Element(GotoPresetAction.XML_PRESET_ID).Value);
        }

        [Fact]
        public void PresetsAreParsedFromTheServersIdLabelList()
        {
            CameraModel camera = StandInServer.Camera("1");
            // The camera's presets are read after TestLogin has run on its server.
            new ElviVexAPI.ElviVexAPIWrapper().TestLogin(camera.Server);

            var presets = camera.Presets;
            Assert.Equal(new[] { 1, 2, 3 }, presets.Select(p => p.Id));
            Assert.Equal("Lot-B", presets[2].Label);
            Assert.Equal(2, presets[2].Index);
            // The list is built once, and later reads return the same instance.
            Assert.Same(presets, camera.Presets);
            // Camera 3 has PTZ off in the description, and its Presets is null.
            Assert.Null(StandInServer.Camera("3").Presets);
        }

        [Fact]
        public void CameraPtzRefusesNonPtzCamerasUnknownPresetsAndOtherCommands()
        {
            CameraModel camera = StandInServer.Camera("1");
            var ptz = new CameraPtz(camera);
            // 99 is not among ids 1 to 3, so the call returns false.
            Assert.False(ptz.GotoPreset(99));
            Assert.True(ptz.GotoPreset(2));
            Assert.Equal("Gate", StandInServer.Described(1).Preset);
            // Zoom through StartMoving or through Zoom is refused for camera 1, even though it
            // accepts presets.
            Assert.False(ptz.StartMoving(PtzHoverRegion.Zoom));
            Assert.False(ptz.Zoom(5));

            camera.IsPtzEnabled = false;
            // With PTZ off every call returns false, and the camera stays at "Gate".
            Assert.False(ptz.GotoPreset(3));
            Assert.False(ptz.StartMoving(PtzHoverRegion.PanLeft));
            Assert.False(ptz.StopMoving());
            Assert.Equal("Gate", StandInServer.Described(1).Preset);
        }
    }
}
