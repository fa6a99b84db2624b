/*
 * Builds the live-video context menu for camera 1 from a VideoControlViewModel's context commands,
 * then checks the labels and order of the replay submenu, the offset stored on one entry, and that
 * the preset submenu comes next.
 */
using System.Linq;
using System.Windows.Forms;
using SellaRen.Models;
using SellaRen.UI.ViewModels;
using SellaRen.UI.WinFormControls;
using Xunit;

namespace SellaRen.Tests
{
    public class ContextMenuTests
    {
        [Fact]
        public void ReplayMenuListsTheReplayOffsetsOfTheResources()
        {
            CameraModel camera = StandInServer.Camera("1");
            var viewModel = new VideoControlViewModel(camera);
            var menu = new LiveVideoContextMenuStrip(viewModel.LiveVideoContextCommands, camera);

            var replay = (ToolStripMenuItem)menu.Items[0];
            Assert.Equal(Properties.Resources.ContextMenuReplay, replay.Text);
            Assert.Equal(new[] { "30 seconds ago", "5 minutes ago", "15 minutes ago", "1 hour ago", "4 hours ago" },
                         replay.DropDownItems.Cast<ToolStripItem>().Select(item => item.Text));
            // Each replay entry's Tag is a ReplayOffset, and the fourth entry, "1 hour ago",
            // carries 3600 seconds.
            Assert.Equal(3600, ((ReplayOffset)replay.DropDownItems[3].Tag).Offset);
            Assert.Equal(Properties.Resources.ContextMenuSelectPresetSubMenu, menu.Items[1].Text);
        }
    }
}
