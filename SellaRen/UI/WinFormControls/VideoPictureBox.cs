using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using SellaRen.Enums;
using System.Drawing;
using System.Drawing.Drawing2D;
using SellaRen.Interfaces;
using System.Windows.Threading;

namespace SellaRen.UI.WinFormControls
{
    public class VideoPictureBox : PictureBox 
    {
        #region field dictionary _cursors
        /// <summary>
        /// Maps each hover region to its cursor; built once by LoadCursors, where None maps to
        /// null, and disposed in Dispose. MouseDown compares the live Cursor against these
        /// instances to recover the direction.
        /// </summary>
        private Dictionary<PtzHoverRegion, Cursor> _cursors;
        #endregion

        #region private fields _commands
        /// <summary>
        /// Stays null until InitializeCommands runs; the stop, LostFocus and zoom paths check for
        /// null before using it.
        /// </summary>
        private ILiveVideoCameraCommands _commands;
        #endregion

        #region _hoverMargin field
        /// <summary>
        /// Width in pixels of the edge bands used by Regions; the inner rectangle starts this far
        /// in from every side of the child control.
        /// </summary>
        private readonly int HOVER_MARGIN = 50;
        #endregion

        #region _controlZoomMode field
        /// <summary>
        /// Becomes Enabled while Ctrl or Alt is held. IsZoomKeyPressed rewrites it each time it is
        /// called, and while it is Enabled, mouse down does nothing and mouse move only watches for
        /// the modifier's release.
        /// </summary>
        private ZoomMode _controlZoomMode = ZoomMode.Disabled;
        #endregion


        #region public property DisplayMode Mode
        public DisplayMode Mode { get; set; }
        #endregion

        #region PtzHoverRegion hoverRegion
        /// <summary>
        /// Region found by the last UpdateCursor call; it is None whenever the mode is not live
        /// video, PTZ is off, or there is no child control.
        /// </summary>
        public PtzHoverRegion hoverRegion { 
            get;
            set; 
        }
        #endregion

        #region bool isInMotion
        /// <summary>
        /// Used to store and retrive the value of the PictureBox current state in motion.
        /// </summary>
        public bool IsInMotion { 
            // Set on a mouse down that found a direction, and cleared once a stop command is
            // executed.
            get;
            set; 
        }
        #endregion

        #region bool? IsPtzEnabled
        /// <summary>
        /// Used to store and retrive the value of the camera pan tilt zoom availability.
        /// </summary>
        public bool?  IsPtzEnabled {get; set;}
        #endregion

        #region default constructor:  VideoPictureBox()
        public VideoPictureBox()
        {

        }
        #endregion

        #region method PointIsInRegion
        /// <summary>
        /// Edges are inclusive: with a Rect from (0,0) to (50,50), the point (50,50) is inside, so
        /// a point on an edge shared by two regions matches both.
        /// </summary>
        public static bool PointIsInRegion(System.Windows.Point position, System.Windows.Rect regionBoundary)
        {
            bool result;
            if (position.X < regionBoundary.Left || position.X > regionBoundary.Right || position.Y < regionBoundary.Top || position.Y > regionBoundary.Bottom)
            {
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }
        #endregion

        #region method InitializeCommands
        public void InitializeCommands(ILiveVideoCameraCommands commands)
        {
            ElviVex.Log.Info("VideoPictureBox InitializeCommands Start");
            // These styles make the control do all its own painting, double buffered, in WM_PAINT.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            _commands = commands;
            LoadCursors();
            System.Drawing.Point point = this.PointToClient(System.Windows.Forms.Cursor.Position);
            // Sets the first cursor from wherever the pointer already is, without waiting for a
            // mouse move.
            UpdateCursor(new System.Windows.Point {X = point.X, Y = point.Y });
            ElviVex.Log.Info("VideoPictureBox InitializeCommands Complete");
        }
        #endregion

        #region InitializeDisplayMode
        /// <summary>
        /// Handlers are added on each call, not replaced. MouseDown is attached in every mode,
        /// while the keyboard, wheel, move, up and focus handlers are only attached for
        /// non-recorded modes with PTZ enabled.
        /// </summary>
        public void InitializeDisplayMode(DisplayMode mode, bool isPtzEnabled)
        {
            ElviVex.Log.Info("VideoPictureBox InitializeDisplayMode Mode=" + mode.ToString() + " isPtzEnabled=" + isPtzEnabled.ToString() + " Start");
            Mode = mode;
            this.IsPtzEnabled = isPtzEnabled;
            this.MouseDown += VideoPictureBoxMouseDown;
            // Recorded and replay modes force PTZ off whatever the caller passed, so their mouse
            // downs never start a move.
            if (Mode == DisplayMode.RecordedVideo || Mode == DisplayMode.RecordedVideoClip || Mode == DisplayMode.ReplayRecordedVideo)
            {
                this.IsPtzEnabled = false;
            }
            else if (IsPtzEnabled.Value)
            {
                KeyDown += VideoPictureBoxKeyDown;
                KeyUp += VideoPictureBoxKeyUp;
                this.MouseUp += VideoPictureBoxMouseUp;
                this.MouseWheel += VideoPictureBoxMouseWheel;
                this.MouseMove += VideoPictureBoxMouseMove;
                this.LostFocus += VideoPictureBoxLostFocus;
            }
            // Recomputes the cursor now that Mode and IsPtzEnabled are known; before this,
            // UpdateCursor showed the wait cursor.
            System.Drawing.Point point = this.PointToClient(System.Windows.Forms.Cursor.Position);
            UpdateCursor(new System.Windows.Point { X = point.X, Y = point.Y });
            ElviVex.Log.Info("VideoPictureBox InitializeDisplayMode Mode=" + Mode.ToString() + " isPtzEnabled=" + isPtzEnabled.ToString() + " Complete");
        }
        #endregion

        #region Dispose Override
        protected override void Dispose(bool disposing)
        {
            ElviVex.Log.Info("VideoPictureBox Dispose Start");
            // The base control is disposed first, then the loaded cursors; any failure while
            // disposing them is logged and not rethrown.
            base.Dispose(disposing);
            try
            {
                if (_cursors != null)
                {
                    foreach (var cursor in _cursors.Values)
                    {
                        // The None entry holds null, so it is skipped.
                        if (cursor != null)
                        {
                            cursor.Dispose();
                        }
                    }
                }
                ElviVex.Log.Info("VideoPictureBox Dispose Complete");
            }
            catch (System.Exception ex)
            {
                ElviVex.WriteToLog(ex);
            }
        }
        #endregion

        #region VideoPictureBoxLostFocus
        /// <summary>
        /// Stops any running pan or tilt when focus leaves, because the MouseUp that would normally
        /// stop it may then go to another control.
        /// </summary>
        private void VideoPictureBoxLostFocus(object sender, EventArgs e)
        {
            if (_commands != null && _commands.StopMovingCommand.CanExecute(null))
            {
                _commands.StopMovingCommand.Execute(null);
                this.IsInMotion = false;
            }
        }
        #endregion

        #region VideoPictureBoxMouseMove
        private void VideoPictureBoxMouseMove(object sender, MouseEventArgs e)
        {
            SetVideoControlFocus();
            if (_controlZoomMode == ZoomMode.Enabled)
            {
                // The modifier was released without a KeyUp reaching this control, so zoom mode is
                // left here and the direction cursor is restored.
                if (this.IsZoomKeyPressed() == false)
                {
                    this.Cursor = System.Windows.Forms.Cursors.Arrow;
                    this._controlZoomMode = ZoomMode.Disabled;
                    System.Drawing.Point cursorPosition = this.PointToClient(System.Windows.Forms.Cursor.Position);
                    UpdateCursor(new System.Windows.Point { X = cursorPosition.X, Y = cursorPosition.Y });
                }
            }
            else
            {
                // The region is saved before UpdateCursor so a region change can be detected while
                // the button is held.
                PtzHoverRegion currentCommand = this.hoverRegion;
                this.UpdateCursor(new System.Windows.Point(e.X, e.Y));
                // Dragging from one direction band into another, or out of all bands, stops the
                // camera instead of continuing the old direction. A new direction only starts on
                // the next mouse down.
                if (this.IsInMotion && currentCommand != this.hoverRegion)
                {
                    if (_commands.StopMovingCommand.CanExecute(null))
                    {
                        _commands.StopMovingCommand.Execute(null);
                        this.IsInMotion = false;
                    }
                }
            }

        }
        #endregion

        #region VideoPictureBoxMouseWheel
        private void VideoPictureBoxMouseWheel(object sender, MouseEventArgs e)
        {
            DoZooming(e.Delta);
        }
        #endregion

        #region VideoPictureBoxMouseUp
        private void VideoPictureBoxMouseUp(object sender, MouseEventArgs e)
        {
            if (_commands != null && _commands.StopMovingCommand.CanExecute(null))
            {
                _commands.StopMovingCommand.Execute(null);
                this.IsInMotion = false;
            }
        }
        #endregion VideoPictureBoxMouseUp

        #region VideoPictureBoxMouseDown
        private void VideoPictureBoxMouseDown(object sender, MouseEventArgs e)
        {
            if (_controlZoomMode != ZoomMode.Enabled)
            {
                // A right click outside recorded modes opens the context menu instead of moving
                // the camera; in recorded modes it falls through to the PTZ branch, which is off
                // there.
                if (e.Button == System.Windows.Forms.MouseButtons.Right && this.Mode != DisplayMode.RecordedVideo && this.Mode != DisplayMode.RecordedVideoClip && this.Mode != DisplayMode.ReplayRecordedVideo)
                {
                    this.ContextMenuStrip.Show(System.Windows.Forms.Cursor.Position);
                }
                else
                {
                    if (this.IsPtzEnabled.Value)
                    {
                        // The direction comes from the current cursor and not the mouse position,
                        // so it matches the arrow the user sees. The Zoom cursor or an Arrow
                        // matches no direction and clears IsInMotion.
                        this.IsInMotion = true;
                        PtzHoverRegion region = PtzHoverRegion.None;
                        if (this.Cursor == _cursors[PtzHoverRegion.PanRight])
                        {
                            region = PtzHoverRegion.PanRight;
                        }
                        else if (this.Cursor == _cursors[PtzHoverRegion.PanLeft])
                        {
                            region = PtzHoverRegion.PanLeft;
                        }
                        else if (this.Cursor == _cursors[PtzHoverRegion.TiltUp])
                        {
                            region = PtzHoverRegion.TiltUp;
                        }
                        else if (this.Cursor == _cursors[PtzHoverRegion.TiltDown])
                        {
                            region = PtzHoverRegion.TiltDown;
                        }
                        else if (this.Cursor == _cursors[PtzHoverRegion.PanLeftTiltUp])
                        {
                            region = PtzHoverRegion.PanLeftTiltUp;
                        }
                        else if (this.Cursor == _cursors[PtzHoverRegion.PanRightTiltUp])
                        {
                            region = PtzHoverRegion.PanRightTiltUp;
                        }
                        else if (this.Cursor == _cursors[PtzHoverRegion.PanLeftTiltDown])
                        {
                            region = PtzHoverRegion.PanLeftTiltDown;
                        }
                        else if (this.Cursor == _cursors[PtzHoverRegion.PanRightTiltDown])
                        {
                            region = PtzHoverRegion.PanRightTiltDown;
                        }
                        else
                        {
                            this.IsInMotion = false;
                        }

                        // MoveCommand receives the region value itself as its parameter.
                        if (this.IsInMotion && _commands != null && _commands.MoveCommand.CanExecute(region))
                        {
                            _commands.MoveCommand.Execute(region);
                        }
                    }
                }
            }
        }
        #endregion

        #region VideoPictureBoxKeyUp
        private void VideoPictureBoxKeyUp(object sender, KeyEventArgs e)
        {
            // When no modifier is still held, zoom mode is left and the cursor goes back to the
            // one for the pointer position.
            if (this.IsZoomKeyPressed() == false)
            {
                System.Drawing.Point cursorPosition = this.PointToClient(System.Windows.Forms.Cursor.Position);
                UpdateCursor(new System.Windows.Point { X = cursorPosition.X, Y = cursorPosition.Y });
                this._controlZoomMode = ZoomMode.Disabled;
            }
        }
        #endregion

        #region VideoPictureBoxKeyDown

        private void VideoPictureBoxKeyDown(object sender, KeyEventArgs e)
        {
            SetVideoControlFocus();
            // The first branch handles entering zoom mode: pressing Ctrl or Alt shows the zoom
            // cursor, and any other key sets the cursor to the None entry, which is null. The key
            // that enters zoom mode does not zoom.
            if (IsPtzEnabled.HasValue && this.IsPtzEnabled.Value == true && _controlZoomMode != ZoomMode.Enabled)
            {
                if (IsZoomKeyPressed())
                {
                    this.Cursor = _cursors[PtzHoverRegion.Zoom];
                    this._controlZoomMode = ZoomMode.Enabled;
                }
                else
                {
                    this.Cursor = _cursors[PtzHoverRegion.None];
                }
            }
            else if (this.IsPtzEnabled.HasValue
            && IsPtzEnabled.Value == true
            && this._controlZoomMode == ZoomMode.Enabled
            && this.IsZoomKeyPressed() == true)
            {
                if (e.KeyCode == System.Windows.Forms.Keys.I)
                {
                    DoZooming(1);
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.O)
                {
                    DoZooming(-1);
                }
            }
        }
        #endregion

        #region method IsZoomKeyPressed
        /// <summary>
        /// The keys are read from keyboard state, not from the event, so a modifier counts even
        /// when another key raised the event. Calling this also sets _controlZoomMode to match.
        /// </summary>
        private bool IsZoomKeyPressed()
        {
            bool result = System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.RightAlt);
            result = result || System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.RightCtrl);
            result = result || System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.LeftAlt);
            result = result || System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.LeftCtrl);
            if (result == false)
            {
                this._controlZoomMode = ZoomMode.Disabled;
            }
            else
            {
                this._controlZoomMode = ZoomMode.Enabled;
            }
            return result;
        }
        #endregion

        #region method UpdateCursor
        private void UpdateCursor(System.Windows.Point position)
        {
            // Starting from None means every path that does not find a direction band leaves
            // hoverRegion at None.
            this.hoverRegion = PtzHoverRegion.None;
            if (IsPtzEnabled.HasValue == false)
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            }
            else if (this.Mode == DisplayMode.LiveVideo)
            {
                // Direction cursors need live video, PTZ on and a child control, because
                // HoverRegion measures regions on Controls[0].
                if (this.IsPtzEnabled.Value == true && this.HasChildren)
                {
                    this.hoverRegion = HoverRegion(position, this);
                    switch (this.hoverRegion)
                    {
                        case SellaRen.Enums.PtzHoverRegion.TiltUp:
                        case SellaRen.Enums.PtzHoverRegion.TiltDown:
                        case SellaRen.Enums.PtzHoverRegion.PanRight:
                        case SellaRen.Enums.PtzHoverRegion.PanLeft:
                        case SellaRen.Enums.PtzHoverRegion.PanRightTiltUp:
                        case SellaRen.Enums.PtzHoverRegion.PanLeftTiltUp:
                        case SellaRen.Enums.PtzHoverRegion.PanRightTiltDown:
                        case SellaRen.Enums.PtzHoverRegion.PanLeftTiltDown:
                            this.Cursor = _cursors[this.hoverRegion];
                            break;
                        // The Zoom centre region and positions outside all bands both fall here
                        // and show the ordinary arrow.
                        default:
                            this.Cursor = System.Windows.Forms.Cursors.Arrow;
                            break;
                    }
                }
                else
                {
                    this.Cursor = System.Windows.Forms.Cursors.Arrow;
                }
            }
            else
            {
                this.Cursor = System.Windows.Forms.Cursors.Arrow;
            }
        }
        #endregion

        #region method HoverRegion
        private PtzHoverRegion HoverRegion(System.Windows.Point position, Control control)
        {
            PtzHoverRegion result = PtzHoverRegion.None;
            // Regions are measured on the first child control, the video client control, and not
            // on this PictureBox. The caller checks HasChildren before calling.
            var regions = Regions(control.Controls[0]);
            // The first region found that contains the point wins, so on a shared edge the result
            // depends on enumeration order.
            foreach (KeyValuePair<PtzHoverRegion, System.Windows.Rect> keyValuePair in regions)
            {
                if (VideoPictureBox.PointIsInRegion(position, keyValuePair.Value))
                {
                    result = keyValuePair.Key;
                    break;
                }
            }
            return result;
        }
        #endregion

        #region method Regions
        /// <summary>
        /// Splits the control into a 3 by 3 grid: four edge bands, four corners and a central Zoom
        /// area. For a 400 by 300 control with a 50 margin, TiltUp spans (50,0) to (350,50),
        /// PanRightTiltDown spans (350,250) to (400,300), and Zoom spans (50,50) to (350,250).
        /// </summary>
        private Dictionary<PtzHoverRegion, System.Windows.Rect> Regions( Control control)
        {
            Dictionary<PtzHoverRegion, System.Windows.Rect> regions = new Dictionary<PtzHoverRegion, System.Windows.Rect>();
            double left = 0;
            double innerLeft = this.HOVER_MARGIN;
            // The bounds use the given control's size with the origin at 0,0, while the position
            // passed to HoverRegion is in this PictureBox's client coordinates.
            double innerRight = control.Width - HOVER_MARGIN;
            double width = control.Width;
            double top = 0;
            double innerTop = this.HOVER_MARGIN;
            double innerBottom = control.Height - HOVER_MARGIN;
            double height = control.Height;

            regions.Add(PtzHoverRegion.TiltUp, new System.Windows.Rect(new System.Windows.Point(innerLeft, top), new System.Windows.Point(innerRight, innerTop)));
            regions.Add(PtzHoverRegion.TiltDown, new System.Windows.Rect(new System.Windows.Point(innerLeft, innerBottom), new System.Windows.Point(innerRight, height)));
            regions.Add(PtzHoverRegion.PanRight, new System.Windows.Rect(new System.Windows.Point(innerRight, innerTop), new System.Windows.Point(width, innerBottom)));
            regions.Add(PtzHoverRegion.PanLeft, new System.Windows.Rect(new System.Windows.Point(left, innerTop), new System.Windows.Point(innerLeft, innerBottom)));
            regions.Add(PtzHoverRegion.PanLeftTiltUp, new System.Windows.Rect(new System.Windows.Point(left, top), new System.Windows.Point(innerLeft, innerTop)));
            regions.Add(PtzHoverRegion.PanRightTiltUp, new System.Windows.Rect(new System.Windows.Point(innerRight, top), new System.Windows.Point(width, innerTop)));
            regions.Add(PtzHoverRegion.PanLeftTiltDown, new System.Windows.Rect(new System.Windows.Point(left, innerBottom), new System.Windows.Point(innerLeft, height)));
            regions.Add(PtzHoverRegion.PanRightTiltDown, new System.Windows.Rect(new System.Windows.Point(innerRight, innerBottom), new System.Windows.Point(width, height)));
            regions.Add(PtzHoverRegion.Zoom, new System.Windows.Rect(new System.Windows.Point(innerLeft, innerTop), new System.Windows.Point(innerRight, innerBottom)));
            return regions;
        }
        #endregion

        #region method SetVideoControlFocus
        private void SetVideoControlFocus()
        {
            this.Focus();
            // The zoom cursor is set again here because other handlers may have changed the cursor
            // while zoom mode stayed on.
            if (_controlZoomMode == ZoomMode.Enabled)
            {
                this.Cursor = _cursors[PtzHoverRegion.Zoom];
            }
        }
        #endregion

        #region method LoadCursors 
        private void LoadCursors()
        {
            // The guard makes repeat calls keep the first set of cursors instead of loading new
            // ones.
            if (_cursors == null)
            {
                this._cursors = new Dictionary<PtzHoverRegion, Cursor>();
                // None maps to null so KeyDown can index it without a missing-key error, and
                // Dispose skips it.
                _cursors.Add(PtzHoverRegion.None, null);
                _cursors.Add(PtzHoverRegion.PanLeft, Objects.CursorHelper.Load(Properties.Resources.arrowLeft));
                _cursors.Add(PtzHoverRegion.PanRight, Objects.CursorHelper.Load(Properties.Resources.arrowRight));
                _cursors.Add(PtzHoverRegion.TiltDown, Objects.CursorHelper.Load(Properties.Resources.arrowDown));
                _cursors.Add(PtzHoverRegion.TiltUp, Objects.CursorHelper.Load(Properties.Resources.arrowUp));
                _cursors.Add(PtzHoverRegion.PanLeftTiltUp, Objects.CursorHelper.Load(Properties.Resources.arrowLeftUp));
                _cursors.Add(PtzHoverRegion.PanRightTiltUp, Objects.CursorHelper.Load(Properties.Resources.arrowRightUp));
                _cursors.Add(PtzHoverRegion.PanLeftTiltDown, Objects.CursorHelper.Load(Properties.Resources.arrowLeftDown));
                _cursors.Add(PtzHoverRegion.PanRightTiltDown, Objects.CursorHelper.Load(Properties.Resources.arrowRightDown));
                _cursors.Add(PtzHoverRegion.Zoom, Objects.CursorHelper.Load(Properties.Resources.zoom));

            }
         }
        #endregion

        #region method DoZooming()
        private void DoZooming(int delta)
        {
            // Zoom is only sent in zoom mode, so an unmodified wheel turn does not zoom the
            // camera. The command's CanExecute can still refuse a given delta.
            if (IsPtzEnabled.HasValue && IsPtzEnabled.Value == true && this._controlZoomMode == ZoomMode.Enabled)
            {
                if (_commands != null && _commands.ZoomCommand.CanExecute(delta))
                {
                    _commands.ZoomCommand.Execute(delta);
                }
            }
        }
        #endregion

    }
}
