/*
 * Receives the LanveRex control's event callbacks through _ILandeRixCtrlEvents and hands each one
 * to the AxLandeRixCtrl that was passed to the constructor. A callback with arguments packs them,
 * unchanged and in the same order, into its matching _ILandeRixCtrlEvents_...Event object. A
 * callback with no arguments builds a new System.EventArgs instead. Each callback then calls the
 * parent's RaiseOnOn... method with the same name. The parent reference is the only shared state,
 * so it must be set before any callback arrives.
 */
using System;
using System.Runtime.InteropServices;
using LanveRex;

namespace AxLanveRex
{
    /// <summary>
    /// Without a generated class interface, COM clients reach this object only through
    /// _ILandeRixCtrlEvents. The compiler requires a public method here for each member of that
    /// interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxLandeRixCtrlEventMulticaster : _ILandeRixCtrlEvents
    {
        /// <summary>
        /// Set once by the constructor and read by every callback; if it is null, each callback
        /// throws NullReferenceException at its Raise call.
        /// </summary>
        private AxLandeRixCtrl parent;
        /// <summary>
        /// The parent given here is both the object whose Raise methods run and the sender passed
        /// to them, so handlers see the control as the source, not this multicaster.
        /// </summary>
        public AxLandeRixCtrlEventMulticaster(AxLandeRixCtrl parent)
        {
            this.parent = parent;
        }
        /// <summary>
        /// Each callback is virtual, so a subclass can override one to alter its arguments or skip
        /// the forwarding before handlers on the parent see it.
        /// </summary>
        public virtual void OnLeftMouseButtonDown(short flags, int xPos, int yPos)
        {
            _ILandeRixCtrlEvents_OnLeftMouseButtonDownEvent e;

            e = new _ILandeRixCtrlEvents_OnLeftMouseButtonDownEvent(flags, xPos, yPos);

            // The event object carries the values as received, so xPos 120 and yPos 45 reach
            // handlers as 120 and 45 with no conversion.
            parent.RaiseOnOnLeftMouseButtonDown(parent, e);
        }

        public virtual void OnRightMouseButtonDown(short flags, int xPos, int yPos)
        {
            _ILandeRixCtrlEvents_OnRightMouseButtonDownEvent e;

            e = new _ILandeRixCtrlEvents_OnRightMouseButtonDownEvent(flags, xPos, yPos);

            parent.RaiseOnOnRightMouseButtonDown(parent, e);
        }

        public virtual void OnLeftMouseButtonDblClk(short flags, int xPos, int yPos)
        {
            _ILandeRixCtrlEvents_OnLeftMouseButtonDblClkEvent e;

            e = new _ILandeRixCtrlEvents_OnLeftMouseButtonDblClkEvent(flags, xPos, yPos);

            parent.RaiseOnOnLeftMouseButtonDblClk(parent, e);
        }

        public virtual void OnRightMouseButtonDblClk(short flags, int xPos, int yPos)
        {
            _ILandeRixCtrlEvents_OnRightMouseButtonDblClkEvent e;

            e = new _ILandeRixCtrlEvents_OnRightMouseButtonDblClkEvent(flags, xPos, yPos);

            parent.RaiseOnOnRightMouseButtonDblClk(parent, e);
        }

        public virtual void OnLeftMouseButtonUp(short flags, int xPos, int yPos)
        {
            _ILandeRixCtrlEvents_OnLeftMouseButtonUpEvent e;

            e = new _ILandeRixCtrlEvents_OnLeftMouseButtonUpEvent(flags, xPos, yPos);

            parent.RaiseOnOnLeftMouseButtonUp(parent, e);
        }

        public virtual void OnRightMouseButtonUp(short flags, int xPos, int yPos)
        {
            _ILandeRixCtrlEvents_OnRightMouseButtonUpEvent e;

            e = new _ILandeRixCtrlEvents_OnRightMouseButtonUpEvent(flags, xPos, yPos);

            parent.RaiseOnOnRightMouseButtonUp(parent, e);
        }

        public virtual void OnMouseWheel(short keys, short delta, int xPos, int yPos)
        {
            _ILandeRixCtrlEvents_OnMouseWheelEvent e;

            // Keys comes first and delta second, both short, ahead of the int position, so a delta
            // of -120 is passed on as -120 with no widening or scaling.
            e = new _ILandeRixCtrlEvents_OnMouseWheelEvent(keys, delta, xPos, yPos);

            parent.RaiseOnOnMouseWheel(parent, e);
        }

        public virtual void OnMouseMove(short flags, int xPos, int yPos)
        {
            _ILandeRixCtrlEvents_OnMouseMoveEvent e;

            e = new _ILandeRixCtrlEvents_OnMouseMoveEvent(flags, xPos, yPos);

            parent.RaiseOnOnMouseMove(parent, e);
        }

        public virtual void OnMiddleMouseButtonDown(short flags, int xPos, int yPos)
        {
            _ILandeRixCtrlEvents_OnMiddleMouseButtonDownEvent e;

            e = new _ILandeRixCtrlEvents_OnMiddleMouseButtonDownEvent(flags, xPos, yPos);

            parent.RaiseOnOnMiddleMouseButtonDown(parent, e);
        }

        public virtual void OnMiddleMouseButtonUp(short flags, int xPos, int yPos)
        {
            _ILandeRixCtrlEvents_OnMiddleMouseButtonUpEvent e;

            e = new _ILandeRixCtrlEvents_OnMiddleMouseButtonUpEvent(flags, xPos, yPos);

            parent.RaiseOnOnMiddleMouseButtonUp(parent, e);
        }

        public virtual void OnMiddleMouseButtonDblClick(short flags, int xPos, int yPos)
        {
            _ILandeRixCtrlEvents_OnMiddleMouseButtonDblClickEvent e;

            e = new _ILandeRixCtrlEvents_OnMiddleMouseButtonDblClickEvent(flags, xPos, yPos);

            parent.RaiseOnOnMiddleMouseButtonDblClick(parent, e);
        }

        public virtual void OnZoomChange(int zooming)
        {
            _ILandeRixCtrlEvents_OnZoomChangeEvent e;

            // The single int is forwarded in an event object of its own type, so handlers read it
            // from that object rather than from plain EventArgs.
            e = new _ILandeRixCtrlEvents_OnZoomChangeEvent(zooming);

            parent.RaiseOnOnZoomChange(parent, e);
        }

        public virtual void OnIdle()
        {
            // The EventArgs built here carries no data, so handlers learn only that the
            // notification happened and which control sent it.
            System.EventArgs e = new System.EventArgs();

            parent.RaiseOnOnIdle(parent, e);
        }

        public virtual void OnConnecting()
        {
            System.EventArgs e = new System.EventArgs();

            parent.RaiseOnOnConnecting(parent, e);
        }

        public virtual void OnStreaming()
        {
            System.EventArgs e = new System.EventArgs();

            parent.RaiseOnOnStreaming(parent, e);
        }

        public virtual void OnNewFrame(int frame, int lastFrame, short month, short day, short year, short hour, short minute, short second, short millisecond)
        {
            _ILandeRixCtrlEvents_OnNewFrameEvent e;

            // The time parts stay separate shorts in their given order, so 14:05:09.250 arrives as
            // hour 14, minute 5, second 9 and millisecond 250 and is not combined into a DateTime
            // here.
            e = new _ILandeRixCtrlEvents_OnNewFrameEvent(frame, lastFrame, month, day, year, hour, minute, second, millisecond);

            parent.RaiseOnOnNewFrame(parent, e);
        }

        public virtual void OnCaptionClick(string server, short dataPort, short cmdPort, int cameraID)
        {
            _ILandeRixCtrlEvents_OnCaptionClickEvent e;

            // Server, dataPort, cmdPort and cameraID pass through as given, and nothing here
            // checks them, so a null server is handed on as null.
            e = new _ILandeRixCtrlEvents_OnCaptionClickEvent(server, dataPort, cmdPort, cameraID);

            parent.RaiseOnOnCaptionClick(parent, e);
        }

        public virtual void OnCameraClick(string server, short dataPort, short cmdPort, int cameraID)
        {
            _ILandeRixCtrlEvents_OnCameraClickEvent e;

            // Takes the same four values as the caption callback but uses the camera-click event
            // type and raises through RaiseOnOnCameraClick.
            e = new _ILandeRixCtrlEvents_OnCameraClickEvent(server, dataPort, cmdPort, cameraID);

            parent.RaiseOnOnCameraClick(parent, e);
        }

        public virtual void OnDPTZStart()
        {
            System.EventArgs e = new System.EventArgs();

            parent.RaiseOnOnDPTZStart(parent, e);
        }

        public virtual void OnDPTZEnd()
        {
            System.EventArgs e = new System.EventArgs();

            parent.RaiseOnOnDPTZEnd(parent, e);
        }

        public virtual void OnDPTZReset()
        {
            System.EventArgs e = new System.EventArgs();

            parent.RaiseOnOnDPTZReset(parent, e);
        }

        public virtual void OnPTZStart()
        {
            System.EventArgs e = new System.EventArgs();

            parent.RaiseOnOnPTZStart(parent, e);
        }

        public virtual void OnPTZEnd()
        {
            System.EventArgs e = new System.EventArgs();

            parent.RaiseOnOnPTZEnd(parent, e);
        }

        public virtual void OnPlaybackStart()
        {
            System.EventArgs e = new System.EventArgs();

            parent.RaiseOnOnPlaybackStart(parent, e);
        }

        public virtual void OnPlaybackEnd()
        {
            System.EventArgs e = new System.EventArgs();

            parent.RaiseOnOnPlaybackEnd(parent, e);
        }

        public virtual void OnLiveFrame(int cameraID, byte[] frame)
        {
            _ILandeRixCtrlEvents_OnLiveFrameEvent e;

            // The array reference received is the one given to the event object; this method makes
            // no copy of the bytes.
            e = new _ILandeRixCtrlEvents_OnLiveFrameEvent(cameraID, frame);

            parent.RaiseOnOnLiveFrame(parent, e);
        }

        public virtual void OnNewFrame2(int frameNumber, int lastFrameNumber, short month, short day, short year, short hour, short minute, short second, short millisecond, byte[] frame)
        {
            _ILandeRixCtrlEvents_OnNewFrame2Event e;

            // Takes the same nine values as OnNewFrame plus a trailing byte array, so one event
            // object holds both the time parts and the frame data.
            e = new _ILandeRixCtrlEvents_OnNewFrame2Event(frameNumber, lastFrameNumber, month, day, year, hour, minute, second, millisecond, frame);

            parent.RaiseOnOnNewFrame2(parent, e);
        }

        public virtual void OnExportFrame(int frameNumber, System.DateTime frameTime, int lastFrameNumber)
        {
            _ILandeRixCtrlEvents_OnExportFrameEvent e;

            // Unlike OnNewFrame, the time here arrives as a single System.DateTime placed between
            // frameNumber and lastFrameNumber, and it is forwarded in that order.
            e = new _ILandeRixCtrlEvents_OnExportFrameEvent(frameNumber, frameTime, lastFrameNumber);

            parent.RaiseOnOnExportFrame(parent, e);
        }

    }
}
