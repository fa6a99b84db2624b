/*
 * Forwards each event call on the _ILandeRixCtrlEvents interface to a matching public delegate
 * field, so .NET code can handle the events with ordinary delegates. Outside code assigns or
 * combines handlers into the m_...Delegate fields, and the interop layer calls the interface
 * methods on this object. Each method checks its own field: if the field is null, the call returns
 * and does nothing; otherwise the delegate runs with the arguments unchanged and in the same
 * order. No method reads any other field, so the handlers are independent of one another.
 */
namespace LanveRex
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None stops COM interop from generating a class interface, so callers see
    /// only the implemented _ILandeRixCtrlEvents interface. TypeLibTypeFlags.FHidden marks the type
    /// as hidden in type library browsers.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ILandeRixCtrlEvents_SinkHelper : _ILandeRixCtrlEvents
    {
        /// <summary>
        /// Each field holds the handler for the interface method with the matching name. The fields
        /// are public so outside code can assign or combine handlers directly. A combined delegate
        /// runs its handlers in the order they were added, and an exception from any handler goes
        /// back to whoever called the interface method.
        /// </summary>
        public _ILandeRixCtrlEvents_OnLeftMouseButtonDownEventHandler m_OnLeftMouseButtonDownDelegate;
        public _ILandeRixCtrlEvents_OnRightMouseButtonDownEventHandler m_OnRightMouseButtonDownDelegate;
        public _ILandeRixCtrlEvents_OnLeftMouseButtonDblClkEventHandler m_OnLeftMouseButtonDblClkDelegate;
        public _ILandeRixCtrlEvents_OnRightMouseButtonDblClkEventHandler m_OnRightMouseButtonDblClkDelegate;
        public _ILandeRixCtrlEvents_OnLeftMouseButtonUpEventHandler m_OnLeftMouseButtonUpDelegate;
        public _ILandeRixCtrlEvents_OnRightMouseButtonUpEventHandler m_OnRightMouseButtonUpDelegate;
        public _ILandeRixCtrlEvents_OnMouseWheelEventHandler m_OnMouseWheelDelegate;
        public _ILandeRixCtrlEvents_OnMouseMoveEventHandler m_OnMouseMoveDelegate;
        public _ILandeRixCtrlEvents_OnMiddleMouseButtonDownEventHandler m_OnMiddleMouseButtonDownDelegate;
        public _ILandeRixCtrlEvents_OnMiddleMouseButtonUpEventHandler m_OnMiddleMouseButtonUpDelegate;
        public _ILandeRixCtrlEvents_OnMiddleMouseButtonDblClickEventHandler m_OnMiddleMouseButtonDblClickDelegate;
        public _ILandeRixCtrlEvents_OnZoomChangeEventHandler m_OnZoomChangeDelegate;
        public _ILandeRixCtrlEvents_OnIdleEventHandler m_OnIdleDelegate;
        public _ILandeRixCtrlEvents_OnConnectingEventHandler m_OnConnectingDelegate;
        public _ILandeRixCtrlEvents_OnStreamingEventHandler m_OnStreamingDelegate;
        public _ILandeRixCtrlEvents_OnNewFrameEventHandler m_OnNewFrameDelegate;
        public _ILandeRixCtrlEvents_OnCaptionClickEventHandler m_OnCaptionClickDelegate;
        public _ILandeRixCtrlEvents_OnCameraClickEventHandler m_OnCameraClickDelegate;
        public _ILandeRixCtrlEvents_OnDPTZStartEventHandler m_OnDPTZStartDelegate;
        public _ILandeRixCtrlEvents_OnDPTZEndEventHandler m_OnDPTZEndDelegate;
        public _ILandeRixCtrlEvents_OnDPTZResetEventHandler m_OnDPTZResetDelegate;
        public _ILandeRixCtrlEvents_OnPTZStartEventHandler m_OnPTZStartDelegate;
        public _ILandeRixCtrlEvents_OnPTZEndEventHandler m_OnPTZEndDelegate;
        public _ILandeRixCtrlEvents_OnPlaybackStartEventHandler m_OnPlaybackStartDelegate;
        public _ILandeRixCtrlEvents_OnPlaybackEndEventHandler m_OnPlaybackEndDelegate;
        public _ILandeRixCtrlEvents_OnLiveFrameEventHandler m_OnLiveFrameDelegate;
        public _ILandeRixCtrlEvents_OnNewFrame2EventHandler m_OnNewFrame2Delegate;
        public _ILandeRixCtrlEvents_OnExportFrameEventHandler m_OnExportFrameDelegate;
        /// <summary>
        /// Set to 0 by the constructor. It is public, so code outside this class can store a value
        /// in it and read it back.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Only code in the same assembly can create an instance, because the constructor is
        /// internal. The explicit null and zero assignments match the values the fields would have
        /// by default. A new sink therefore has no handlers, and every event method does nothing
        /// until one of the fields is set.
        /// </summary>
        internal _ILandeRixCtrlEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnLeftMouseButtonDownDelegate = null;
            this.m_OnRightMouseButtonDownDelegate = null;
            this.m_OnLeftMouseButtonDblClkDelegate = null;
            this.m_OnRightMouseButtonDblClkDelegate = null;
            this.m_OnLeftMouseButtonUpDelegate = null;
            this.m_OnRightMouseButtonUpDelegate = null;
            this.m_OnMouseWheelDelegate = null;
            this.m_OnMouseMoveDelegate = null;
            this.m_OnMiddleMouseButtonDownDelegate = null;
            this.m_OnMiddleMouseButtonUpDelegate = null;
            this.m_OnMiddleMouseButtonDblClickDelegate = null;
            this.m_OnZoomChangeDelegate = null;
            this.m_OnIdleDelegate = null;
            this.m_OnConnectingDelegate = null;
            this.m_OnStreamingDelegate = null;
            this.m_OnNewFrameDelegate = null;
            this.m_OnCaptionClickDelegate = null;
            this.m_OnCameraClickDelegate = null;
            this.m_OnDPTZStartDelegate = null;
            this.m_OnDPTZEndDelegate = null;
            this.m_OnDPTZResetDelegate = null;
            this.m_OnPTZStartDelegate = null;
            this.m_OnPTZEndDelegate = null;
            this.m_OnPlaybackStartDelegate = null;
            this.m_OnPlaybackEndDelegate = null;
            this.m_OnLiveFrameDelegate = null;
            this.m_OnNewFrame2Delegate = null;
            this.m_OnExportFrameDelegate = null;
        }

        /// <summary>
        /// This is the shape of all the mouse-button methods that follow: a short and two ints go
        /// through untouched. For example, OnLeftMouseButtonDown(1, 40, 25) calls the handler with
        /// exactly (1, 40, 25), or does nothing if no handler is set.
        /// </summary>
        public void OnLeftMouseButtonDown(short a, int b, int c)
        {
            if (this.m_OnLeftMouseButtonDownDelegate != null)
            {
                this.m_OnLeftMouseButtonDownDelegate(a, b, c);
                return;
            }
        }

        public void OnRightMouseButtonDown(short a, int b, int c)
        {
            if (this.m_OnRightMouseButtonDownDelegate != null)
            {
                this.m_OnRightMouseButtonDownDelegate(a, b, c);
                return;
            }
        }

        public void OnLeftMouseButtonDblClk(short a, int b, int c)
        {
            if (this.m_OnLeftMouseButtonDblClkDelegate != null)
            {
                this.m_OnLeftMouseButtonDblClkDelegate(a, b, c);
                return;
            }
        }

        public void OnRightMouseButtonDblClk(short a, int b, int c)
        {
            if (this.m_OnRightMouseButtonDblClkDelegate != null)
            {
                this.m_OnRightMouseButtonDblClkDelegate(a, b, c);
                return;
            }
        }

        public void OnLeftMouseButtonUp(short a, int b, int c)
        {
            if (this.m_OnLeftMouseButtonUpDelegate != null)
            {
                this.m_OnLeftMouseButtonUpDelegate(a, b, c);
                return;
            }
        }

        public void OnRightMouseButtonUp(short a, int b, int c)
        {
            if (this.m_OnRightMouseButtonUpDelegate != null)
            {
                this.m_OnRightMouseButtonUpDelegate(a, b, c);
                return;
            }
        }

        /// <summary>
        /// Unlike the button and move methods, this one takes two shorts followed by two ints. All
        /// four go to the handler in the same order, with no conversion or check.
        /// </summary>
        public void OnMouseWheel(short a, short b, int c, int d)
        {
            if (this.m_OnMouseWheelDelegate != null)
            {
                this.m_OnMouseWheelDelegate(a, b, c, d);
                return;
            }
        }

        /// <summary>
        /// This is called separately from the button methods. A move handler runs only for this
        /// method, even if button handlers are set too.
        /// </summary>
        public void OnMouseMove(short a, int b, int c)
        {
            if (this.m_OnMouseMoveDelegate != null)
            {
                this.m_OnMouseMoveDelegate(a, b, c);
                return;
            }
        }

        public void OnMiddleMouseButtonDown(short a, int b, int c)
        {
            if (this.m_OnMiddleMouseButtonDownDelegate != null)
            {
                this.m_OnMiddleMouseButtonDownDelegate(a, b, c);
                return;
            }
        }

        public void OnMiddleMouseButtonUp(short a, int b, int c)
        {
            if (this.m_OnMiddleMouseButtonUpDelegate != null)
            {
                this.m_OnMiddleMouseButtonUpDelegate(a, b, c);
                return;
            }
        }

        public void OnMiddleMouseButtonDblClick(short a, int b, int c)
        {
            if (this.m_OnMiddleMouseButtonDblClickDelegate != null)
            {
                this.m_OnMiddleMouseButtonDblClickDelegate(a, b, c);
                return;
            }
        }

        /// <summary>
        /// The single int goes through as is. There is no range check, so the handler sees negative
        /// or zero values exactly as given.
        /// </summary>
        public void OnZoomChange(int a)
        {
            if (this.m_OnZoomChangeDelegate != null)
            {
                this.m_OnZoomChangeDelegate(a);
                return;
            }
        }

        /// <summary>
        /// The methods taking no arguments, such as this one, OnConnecting and OnStreaming, only
        /// signal that something happened. Each has its own field, so a handler set for one does
        /// not run for the others.
        /// </summary>
        public void OnIdle()
        {
            if (this.m_OnIdleDelegate != null)
            {
                this.m_OnIdleDelegate();
                return;
            }
        }

        public void OnConnecting()
        {
            if (this.m_OnConnectingDelegate != null)
            {
                this.m_OnConnectingDelegate();
                return;
            }
        }

        public void OnStreaming()
        {
            if (this.m_OnStreamingDelegate != null)
            {
                this.m_OnStreamingDelegate();
                return;
            }
        }

        /// <summary>
        /// Nine values (two ints, then seven shorts) go to the handler positionally. Reordering the
        /// parameters here or in the handler type would silently swap values, because several share
        /// the same type.
        /// </summary>
        public void OnNewFrame(int a, int b, short c, short d, short e, short f, short g, short h, short i)
        {
            if (this.m_OnNewFrameDelegate != null)
            {
                this.m_OnNewFrameDelegate(a, b, c, d, e, f, g, h, i);
                return;
            }
        }

        /// <summary>
        /// The string goes to the handler without a null or empty check. Any validation has to
        /// happen in the handler.
        /// </summary>
        public void OnCaptionClick(string a, short b, short c, int d)
        {
            if (this.m_OnCaptionClickDelegate != null)
            {
                this.m_OnCaptionClickDelegate(a, b, c, d);
                return;
            }
        }

        /// <summary>
        /// This has the same signature as OnCaptionClick, but uses a separate field. Setting one
        /// handler does not make the other event reach it.
        /// </summary>
        public void OnCameraClick(string a, short b, short c, int d)
        {
            if (this.m_OnCameraClickDelegate != null)
            {
                this.m_OnCameraClickDelegate(a, b, c, d);
                return;
            }
        }

        /// <summary>
        /// The OnDPTZStart, OnDPTZEnd and OnDPTZReset notifications use three separate fields.
        /// Nothing here enforces any order between them, so a handler must not assume a start
        /// always comes before an end.
        /// </summary>
        public void OnDPTZStart()
        {
            if (this.m_OnDPTZStartDelegate != null)
            {
                this.m_OnDPTZStartDelegate();
                return;
            }
        }

        public void OnDPTZEnd()
        {
            if (this.m_OnDPTZEndDelegate != null)
            {
                this.m_OnDPTZEndDelegate();
                return;
            }
        }

        public void OnDPTZReset()
        {
            if (this.m_OnDPTZResetDelegate != null)
            {
                this.m_OnDPTZResetDelegate();
                return;
            }
        }

        /// <summary>
        /// The same applies as for the DPTZ trio. OnPTZStart and OnPTZEnd are forwarded
        /// independently, and nothing here pairs a start with an end.
        /// </summary>
        public void OnPTZStart()
        {
            if (this.m_OnPTZStartDelegate != null)
            {
                this.m_OnPTZStartDelegate();
                return;
            }
        }

        public void OnPTZEnd()
        {
            if (this.m_OnPTZEndDelegate != null)
            {
                this.m_OnPTZEndDelegate();
                return;
            }
        }

        /// <summary>
        /// A set start handler runs even if no end handler is set, and the reverse is also true.
        /// </summary>
        public void OnPlaybackStart()
        {
            if (this.m_OnPlaybackStartDelegate != null)
            {
                this.m_OnPlaybackStartDelegate();
                return;
            }
        }

        public void OnPlaybackEnd()
        {
            if (this.m_OnPlaybackEndDelegate != null)
            {
                this.m_OnPlaybackEndDelegate();
                return;
            }
        }

        /// <summary>
        /// Arrays are reference types, so the handler receives the very array object this method
        /// was given, not a copy. Any change the handler makes to its elements is visible to every
        /// other holder of that reference.
        /// </summary>
        public void OnLiveFrame(int a, byte[] b)
        {
            if (this.m_OnLiveFrameDelegate != null)
            {
                this.m_OnLiveFrameDelegate(a, b);
                return;
            }
        }

        /// <summary>
        /// The first nine parameters match OnNewFrame, and a byte array is added at the end. These
        /// are separate interface methods with separate fields: a call to this method never runs
        /// m_OnNewFrameDelegate, and a call to OnNewFrame never runs this one.
        /// </summary>
        public void OnNewFrame2(int a, int b, short c, short d, short e, short f, short g, short h, short i, byte[] j)
        {
            if (this.m_OnNewFrame2Delegate != null)
            {
                this.m_OnNewFrame2Delegate(a, b, c, d, e, f, g, h, i, j);
                return;
            }
        }

        /// <summary>
        /// DateTime is a value type, so the handler gets its own copy of b. The two ints are
        /// likewise passed by value.
        /// </summary>
        public void OnExportFrame(int a, DateTime b, int c)
        {
            if (this.m_OnExportFrameDelegate != null)
            {
                this.m_OnExportFrameDelegate(a, b, c);
                return;
            }
        }
    }
}
