/*
 * Builds a right-click menu for a live camera: a replay submenu with one item per offset listed
 * for that camera, plus a go-to-preset item when the camera has PTZ enabled. Each click runs the
 * matching command only if that command can execute.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SellaRen.Interfaces;
using SellaRen.Models;
using SellaRen.Properties;

namespace SellaRen.UI.WinFormControls
{
    public class LiveVideoContextMenuStrip : ContextMenuStrip
    {
        /// <summary>
        /// May be null; each click handler checks before using it.
        /// </summary>
        private readonly ILiveVideoContexMenuCommands _commands;
        private readonly CameraModel _camera;

        public LiveVideoContextMenuStrip(ILiveVideoContexMenuCommands commands, CameraModel camera)
        {
            _commands = commands;
            // The PTZ flag is read once here, so the menu reflects the camera state at
            // construction.
            IsPtzEnabled = camera.IsPtzEnabled;
            _camera = camera;

            CreateReplayMenu();
            CreatePresetMenu(IsPtzEnabled);
        }

        public bool IsPtzEnabled { get; private set; }

        private void CreatePresetMenu(bool ptzEnabled)
        {
            if (ptzEnabled)
            {
                CreateSelectPresetsSubMenu();
            }
        }

        private void CreateReplayMenu()
        {
            var replayMenu = new ToolStripMenuItem(Resources.ContextMenuReplay);
            // Each item keeps its ReplayOffset in Tag so the shared click handler knows which
            // offset was chosen.
            List<ReplayOffset> replayOffsets = ReplayOffset.Enumerate(_camera);

            foreach (ReplayOffset replayOffset in replayOffsets)
            {
                var replayOffsetMenuItem = new ToolStripMenuItem(replayOffset.Label)
                                               {
                                                   Tag = replayOffset
                                               };
                replayOffsetMenuItem.Click += ReplayMenuItemClick;
                replayMenu.DropDownItems.Add(replayOffsetMenuItem);
            }

            Items.Add(replayMenu);
        }

        private void CreateSelectPresetsSubMenu()
        {
            var selectPresetSubMenu = new ToolStripMenuItem(Resources.ContextMenuSelectPresetSubMenu);
            // The item has no dropdown children; clicking it runs the command directly with a null
            // parameter.
            selectPresetSubMenu.Click += ToolStripGotoPresetMenuItemClick;
            Items.Add(selectPresetSubMenu);
        }

        private void ToolStripGotoPresetMenuItemClick(object sender, EventArgs e)
        {
            if (_commands != null && _commands.GotoPresetCommand.CanExecute(null))
            {
                _commands.GotoPresetCommand.Execute(null);
            }
        }

        private void ReplayMenuItemClick(object sender, EventArgs e)
        {
            var replayOffset = (ReplayOffset) ((ToolStripMenuItem) sender).Tag;

            if (_commands != null && _commands.ReplayCommand.CanExecute(replayOffset))
            {
                _commands.ReplayCommand.Execute(replayOffset);
            }
            else
            {
                // Reached both when commands are null and when the replay command refuses the
                // offset.
                MessageBox.Show(Resources.NoReplayVideoFoundToPlayMessage);
            }
        }
    }
}
