// Stand-in for the vendor's native video control (an ActiveX control reached through COM, which
// cannot be hosted here): a plain Windows Forms control with the members the project calls. It
// answers from the stand-in RecordingServer, fires its events through its
// AxLandeRixCtrlEventMulticaster as the real control would, and draws what it shows.
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AxLanveRex
{
    public class AxLandeRixCtrl : Control
    {
        private const int E_FAIL = unchecked((int)0x80004005);

        private readonly AxLandeRixCtrlEventMulticaster eventMulticaster;
        private float _timelineVector = 1f;
        private string _user;
        private string _password;
        private string _host;
        private int _dataPort;
        private int _commandPort;
        private int _cameraId;
        private bool _isLive;
        private DateTime _epoch;
        private DateTime _end;
        private bool _isPaused;
        private string _status = "Idle";

        public AxLandeRixCtrl()
        {
            eventMulticaster = new AxLandeRixCtrlEventMulticaster(this);
            BackColor = Color.Black;
            ForeColor = Color.White;
        }

        /// <summary>
        /// Here OcxState is only stored and nothing reads it, whereas on a Windows Forms AxHost the
        /// state set here is loaded into the hosted ActiveX control when that control is created.
        /// </summary>
        public AxHost.State OcxState { get; set; }

        /// <summary>
        /// The replay speed: negative plays backwards.
        /// </summary>
        public float TimelineVector
        {
            get { return _timelineVector; }
            set
            {
                _timelineVector = value;
                Redraw();
            }
        }

        public void clear()
        {
            _host = null;
            _cameraId = 0;
            _isPaused = false;
            _status = "Idle";
            eventMulticaster.OnIdle();
            Redraw();
        }

        public void setCredentials(string Username, string Password)
        {
            _user = Username;
            _password = Password;
        }

        public void setLayout(int LayoutID)
        {
        }

        public void addServer(string Address, short dataPort, short cmdPort)
        {
            _host = Address;
            _dataPort = dataPort;
            _commandPort = cmdPort;
        }

        /// <summary>
        /// Shows the camera live.
        /// </summary>
        public void addCamera(string server, int cameraID, string CameraName, int DisplayIndex, int EnablePTZ)
        {
            _cameraId = cameraID;
            _isLive = true;
        }

        /// <summary>
        /// Replays the camera over the span set by setEpoch and setEnd.
        /// </summary>
        public void setStreamingSource(string server, short ServerDataPort, short ServerCmdPort, int cameraID)
        {
            addServer(server, ServerDataPort, ServerCmdPort);
            _cameraId = cameraID;
            _isLive = false;
        }

        public void setEpoch(int year, int month, int day, int hour, int minute, int second)
        {
            _epoch = new DateTime(year, month, day, hour, minute, second);
        }

        public void setEnd(int year, int month, int day, int hour, int minute, int second)
        {
            _end = new DateTime(year, month, day, hour, minute, second);
        }

        /// <summary>
        /// The recorded part of the replay span; a COMException when nothing in it was recorded.
        /// </summary>
        public void getActualPlaybackTimes(out int StartYear, out int StartMonth, out int StartDay, out int StartHour, out int StartMinute, out int StartSecond, out int EndYear, out int EndMonth, out int EndDay, out int EndHour, out int EndMinute, out int EndSecond)
        {
            RecordingServer.Camera camera = Source();
            DateTime[] part = camera == null ? null : camera.RecordedPart(_epoch, _end);
            if (part == null)
            {
                throw new COMException("No video was recorded in the span.", E_FAIL);
            }
            StartYear = part[0].Year; StartMonth = part[0].Month; StartDay = part[0].Day;
            StartHour = part[0].Hour; StartMinute = part[0].Minute; StartSecond = part[0].Second;
            EndYear = part[1].Year; EndMonth = part[1].Month; EndDay = part[1].Day;
            EndHour = part[1].Hour; EndMinute = part[1].Minute; EndSecond = part[1].Second;
        }

        public void play()
        {
            _isPaused = false;
            _status = "Connecting";
            eventMulticaster.OnConnecting();
            RecordingServer.Camera camera = Source();
            if (camera != null && (_isLive || camera.RecordedPart(_epoch, _end) != null))
            {
                _status = "Streaming";
                eventMulticaster.OnStreaming();
                if (!_isLive)
                {
                    eventMulticaster.OnPlaybackStart();
                }
            }
            else
            {
                _status = "No video";
                eventMulticaster.OnIdle();
            }
            Redraw();
        }

        public void pause()
        {
            _isPaused = true;
            Redraw();
        }

        /// <summary>
        /// Starts moving a PTZ camera; it moves until stopPTZ.
        /// </summary>
        public void startPTZ(string server, int cameraID, string command, int speed)
        {
            RecordingServer.Camera camera = Ptz(server, cameraID);
            if (camera != null)
            {
                camera.Move = command;
                camera.Preset = null;
                eventMulticaster.OnPTZStart();
                Redraw();
            }
        }

        public void stopPTZ(string server, int cameraID)
        {
            RecordingServer.Camera camera = Ptz(server, cameraID);
            if (camera != null)
            {
                camera.Move = null;
                eventMulticaster.OnPTZEnd();
                Redraw();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.Clear(BackColor);
            using (var brush = new SolidBrush(ForeColor))
            {
                e.Graphics.DrawString(Caption(), Font, brush, 4, 4);
            }
        }

        /// <summary>
        /// What the control shows: the camera, live or the replay span and speed, its state, and
        /// the camera's current move or preset.
        /// </summary>
        private string Caption()
        {
            RecordingServer.Camera camera = Source();
            if (camera == null)
            {
                return _status;
            }
            string caption = string.Format("Camera {0}: {1}\n", camera.Id, camera.Name);
            caption += _isLive ? "Live\n" : string.Format("Replay {0:G} - {1:G}\nSpeed {2}x\n", _epoch, _end, _timelineVector);
            caption += (_isPaused ? "Paused" : _status) + "\n";
            if (camera.Move != null)
            {
                caption += "PTZ " + camera.Move;
            }
            else if (camera.Preset != null)
            {
                caption += "Preset " + camera.Preset;
            }
            return caption;
        }

        /// <summary>
        /// The described camera the control streams, or null when the server does not answer.
        /// </summary>
        private RecordingServer.Camera Source()
        {
            RecordingServer server = RecordingServer.Current;
            if (_dataPort != server.DataPort || _commandPort != server.CommandPort || !server.Accepts(_user, _password))
            {
                return null;
            }
            return server.Find(_host, _cameraId);
        }

        private RecordingServer.Camera Ptz(string server, int cameraID)
        {
            RecordingServer.Camera camera = RecordingServer.Current.Accepts(_user, _password) ? RecordingServer.Current.Find(server, cameraID) : null;
            return camera != null && camera.IsPtz ? camera : null;
        }

        private void Redraw()
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new MethodInvoker(Invalidate));
            }
        }

        public event _ILandeRixCtrlEvents_OnLeftMouseButtonDownEventHandler OnLeftMouseButtonDown;
        public event _ILandeRixCtrlEvents_OnRightMouseButtonDownEventHandler OnRightMouseButtonDown;
        public event _ILandeRixCtrlEvents_OnLeftMouseButtonDblClkEventHandler OnLeftMouseButtonDblClk;
        public event _ILandeRixCtrlEvents_OnRightMouseButtonDblClkEventHandler OnRightMouseButtonDblClk;
        public event _ILandeRixCtrlEvents_OnLeftMouseButtonUpEventHandler OnLeftMouseButtonUp;
        public event _ILandeRixCtrlEvents_OnRightMouseButtonUpEventHandler OnRightMouseButtonUp;
        public new event _ILandeRixCtrlEvents_OnMouseWheelEventHandler OnMouseWheel;
        public new event _ILandeRixCtrlEvents_OnMouseMoveEventHandler OnMouseMove;
        public event _ILandeRixCtrlEvents_OnMiddleMouseButtonDownEventHandler OnMiddleMouseButtonDown;
        public event _ILandeRixCtrlEvents_OnMiddleMouseButtonUpEventHandler OnMiddleMouseButtonUp;
        public event _ILandeRixCtrlEvents_OnMiddleMouseButtonDblClickEventHandler OnMiddleMouseButtonDblClick;
        public event _ILandeRixCtrlEvents_OnZoomChangeEventHandler OnZoomChange;
        public event EventHandler OnIdle;
        public event EventHandler OnConnecting;
        public event EventHandler OnStreaming;
        public event _ILandeRixCtrlEvents_OnNewFrameEventHandler OnNewFrame;
        public event _ILandeRixCtrlEvents_OnCaptionClickEventHandler OnCaptionClick;
        public event _ILandeRixCtrlEvents_OnCameraClickEventHandler OnCameraClick;
        public event EventHandler OnDPTZStart;
        public event EventHandler OnDPTZEnd;
        public event EventHandler OnDPTZReset;
        public event EventHandler OnPTZStart;
        public event EventHandler OnPTZEnd;
        public event EventHandler OnPlaybackStart;
        public event EventHandler OnPlaybackEnd;
        public event _ILandeRixCtrlEvents_OnLiveFrameEventHandler OnLiveFrame;
        public event _ILandeRixCtrlEvents_OnNewFrame2EventHandler OnNewFrame2;
        public event _ILandeRixCtrlEvents_OnExportFrameEventHandler OnExportFrame;

        internal void RaiseOnOnLeftMouseButtonDown(object sender, _ILandeRixCtrlEvents_OnLeftMouseButtonDownEvent e)
        {
            if (OnLeftMouseButtonDown != null)
            {
                OnLeftMouseButtonDown(sender, e);
            }
        }

        internal void RaiseOnOnRightMouseButtonDown(object sender, _ILandeRixCtrlEvents_OnRightMouseButtonDownEvent e)
        {
            if (OnRightMouseButtonDown != null)
            {
                OnRightMouseButtonDown(sender, e);
            }
        }

        internal void RaiseOnOnLeftMouseButtonDblClk(object sender, _ILandeRixCtrlEvents_OnLeftMouseButtonDblClkEvent e)
        {
            if (OnLeftMouseButtonDblClk != null)
            {
                OnLeftMouseButtonDblClk(sender, e);
            }
        }

        internal void RaiseOnOnRightMouseButtonDblClk(object sender, _ILandeRixCtrlEvents_OnRightMouseButtonDblClkEvent e)
        {
            if (OnRightMouseButtonDblClk != null)
            {
                OnRightMouseButtonDblClk(sender, e);
            }
        }

        internal void RaiseOnOnLeftMouseButtonUp(object sender, _ILandeRixCtrlEvents_OnLeftMouseButtonUpEvent e)
        {
            if (OnLeftMouseButtonUp != null)
            {
                OnLeftMouseButtonUp(sender, e);
            }
        }

        internal void RaiseOnOnRightMouseButtonUp(object sender, _ILandeRixCtrlEvents_OnRightMouseButtonUpEvent e)
        {
            if (OnRightMouseButtonUp != null)
            {
                OnRightMouseButtonUp(sender, e);
            }
        }

        internal void RaiseOnOnMouseWheel(object sender, _ILandeRixCtrlEvents_OnMouseWheelEvent e)
        {
            if (OnMouseWheel != null)
            {
                OnMouseWheel(sender, e);
            }
        }

        internal void RaiseOnOnMouseMove(object sender, _ILandeRixCtrlEvents_OnMouseMoveEvent e)
        {
            if (OnMouseMove != null)
            {
                OnMouseMove(sender, e);
            }
        }

        internal void RaiseOnOnMiddleMouseButtonDown(object sender, _ILandeRixCtrlEvents_OnMiddleMouseButtonDownEvent e)
        {
            if (OnMiddleMouseButtonDown != null)
            {
                OnMiddleMouseButtonDown(sender, e);
            }
        }

        internal void RaiseOnOnMiddleMouseButtonUp(object sender, _ILandeRixCtrlEvents_OnMiddleMouseButtonUpEvent e)
        {
            if (OnMiddleMouseButtonUp != null)
            {
                OnMiddleMouseButtonUp(sender, e);
            }
        }

        internal void RaiseOnOnMiddleMouseButtonDblClick(object sender, _ILandeRixCtrlEvents_OnMiddleMouseButtonDblClickEvent e)
        {
            if (OnMiddleMouseButtonDblClick != null)
            {
                OnMiddleMouseButtonDblClick(sender, e);
            }
        }

        internal void RaiseOnOnZoomChange(object sender, _ILandeRixCtrlEvents_OnZoomChangeEvent e)
        {
            if (OnZoomChange != null)
            {
                OnZoomChange(sender, e);
            }
        }

        internal void RaiseOnOnIdle(object sender, EventArgs e)
        {
            if (OnIdle != null)
            {
                OnIdle(sender, e);
            }
        }

        internal void RaiseOnOnConnecting(object sender, EventArgs e)
        {
            if (OnConnecting != null)
            {
                OnConnecting(sender, e);
            }
        }

        internal void RaiseOnOnStreaming(object sender, EventArgs e)
        {
            if (OnStreaming != null)
            {
                OnStreaming(sender, e);
            }
        }

        internal void RaiseOnOnNewFrame(object sender, _ILandeRixCtrlEvents_OnNewFrameEvent e)
        {
            if (OnNewFrame != null)
            {
                OnNewFrame(sender, e);
            }
        }

        internal void RaiseOnOnCaptionClick(object sender, _ILandeRixCtrlEvents_OnCaptionClickEvent e)
        {
            if (OnCaptionClick != null)
            {
                OnCaptionClick(sender, e);
            }
        }

        internal void RaiseOnOnCameraClick(object sender, _ILandeRixCtrlEvents_OnCameraClickEvent e)
        {
            if (OnCameraClick != null)
            {
                OnCameraClick(sender, e);
            }
        }

        internal void RaiseOnOnDPTZStart(object sender, EventArgs e)
        {
            if (OnDPTZStart != null)
            {
                OnDPTZStart(sender, e);
            }
        }

        internal void RaiseOnOnDPTZEnd(object sender, EventArgs e)
        {
            if (OnDPTZEnd != null)
            {
                OnDPTZEnd(sender, e);
            }
        }

        internal void RaiseOnOnDPTZReset(object sender, EventArgs e)
        {
            if (OnDPTZReset != null)
            {
                OnDPTZReset(sender, e);
            }
        }

        internal void RaiseOnOnPTZStart(object sender, EventArgs e)
        {
            if (OnPTZStart != null)
            {
                OnPTZStart(sender, e);
            }
        }

        internal void RaiseOnOnPTZEnd(object sender, EventArgs e)
        {
            if (OnPTZEnd != null)
            {
                OnPTZEnd(sender, e);
            }
        }

        internal void RaiseOnOnPlaybackStart(object sender, EventArgs e)
        {
            if (OnPlaybackStart != null)
            {
                OnPlaybackStart(sender, e);
            }
        }

        internal void RaiseOnOnPlaybackEnd(object sender, EventArgs e)
        {
            if (OnPlaybackEnd != null)
            {
                OnPlaybackEnd(sender, e);
            }
        }

        internal void RaiseOnOnLiveFrame(object sender, _ILandeRixCtrlEvents_OnLiveFrameEvent e)
        {
            if (OnLiveFrame != null)
            {
                OnLiveFrame(sender, e);
            }
        }

        internal void RaiseOnOnNewFrame2(object sender, _ILandeRixCtrlEvents_OnNewFrame2Event e)
        {
            if (OnNewFrame2 != null)
            {
                OnNewFrame2(sender, e);
            }
        }

        internal void RaiseOnOnExportFrame(object sender, _ILandeRixCtrlEvents_OnExportFrameEvent e)
        {
            if (OnExportFrame != null)
            {
                OnExportFrame(sender, e);
            }
        }
    }
}
