/*
 * Defines the argument objects and handler delegates for the control's events. Each class holds
 * one public field per event value, and its constructor sets each field from the argument of the
 * same name, in the same order. Each delegate takes the raising object as sender plus one of these
 * objects. Nothing here checks ranges or nulls. Every handler on a multicast event receives the
 * same instance, and its fields are writable, so a handler that changes one changes it for the
 * handlers invoked after it.
 */
namespace AxLanveRex
{
    /// <summary>
    /// The argument classes of the control's events that carry values, one public field per event
    /// parameter, and the handler delegates that receive them.
    /// </summary>
    public class _ILandeRixCtrlEvents_OnLeftMouseButtonDownEvent
    {
        /// <summary>
        /// flags passes through as a raw short; nothing in these classes names or tests its bits.
        /// </summary>
        public short flags;
        /// <summary>
        /// xPos and yPos are plain ints with no range check, so handlers get whatever the raiser
        /// passed, negatives included.
        /// </summary>
        public int xPos;
        public int yPos;

        public _ILandeRixCtrlEvents_OnLeftMouseButtonDownEvent(short flags, int xPos, int yPos)
        {
            // The this. prefix is required because the parameters share the fields' names; without
            // it each line would assign a parameter to itself and leave the field at zero.
            this.flags = flags;
            this.xPos = xPos;
            this.yPos = yPos;
        }
    }

    /// <summary>
    /// sender is typed object, so a handler must cast it before using it as the control.
    /// </summary>
    public delegate void _ILandeRixCtrlEvents_OnLeftMouseButtonDownEventHandler(object sender, _ILandeRixCtrlEvents_OnLeftMouseButtonDownEvent e);

    /// <summary>
    /// The fields match the left-button class, but it is a separate type, so a handler written for
    /// one button's delegate cannot be attached to another button's event.
    /// </summary>
    public class _ILandeRixCtrlEvents_OnRightMouseButtonDownEvent
    {
        public short flags;
        public int xPos;
        public int yPos;

        public _ILandeRixCtrlEvents_OnRightMouseButtonDownEvent(short flags, int xPos, int yPos)
        {
            this.flags = flags;
            this.xPos = xPos;
            this.yPos = yPos;
        }
    }

    public delegate void _ILandeRixCtrlEvents_OnRightMouseButtonDownEventHandler(object sender, _ILandeRixCtrlEvents_OnRightMouseButtonDownEvent e);

    public class _ILandeRixCtrlEvents_OnLeftMouseButtonDblClkEvent
    {
        public short flags;
        public int xPos;
        public int yPos;

        public _ILandeRixCtrlEvents_OnLeftMouseButtonDblClkEvent(short flags, int xPos, int yPos)
        {
            this.flags = flags;
            this.xPos = xPos;
            this.yPos = yPos;
        }
    }

    public delegate void _ILandeRixCtrlEvents_OnLeftMouseButtonDblClkEventHandler(object sender, _ILandeRixCtrlEvents_OnLeftMouseButtonDblClkEvent e);

    public class _ILandeRixCtrlEvents_OnRightMouseButtonDblClkEvent
    {
        public short flags;
        public int xPos;
        public int yPos;

        public _ILandeRixCtrlEvents_OnRightMouseButtonDblClkEvent(short flags, int xPos, int yPos)
        {
            this.flags = flags;
            this.xPos = xPos;
            this.yPos = yPos;
        }
    }

    public delegate void _ILandeRixCtrlEvents_OnRightMouseButtonDblClkEventHandler(object sender, _ILandeRixCtrlEvents_OnRightMouseButtonDblClkEvent e);

    public class _ILandeRixCtrlEvents_OnLeftMouseButtonUpEvent
    {
        public short flags;
        public int xPos;
        public int yPos;

        public _ILandeRixCtrlEvents_OnLeftMouseButtonUpEvent(short flags, int xPos, int yPos)
        {
            this.flags = flags;
            this.xPos = xPos;
            this.yPos = yPos;
        }
    }

    public delegate void _ILandeRixCtrlEvents_OnLeftMouseButtonUpEventHandler(object sender, _ILandeRixCtrlEvents_OnLeftMouseButtonUpEvent e);

    public class _ILandeRixCtrlEvents_OnRightMouseButtonUpEvent
    {
        public short flags;
        public int xPos;
        public int yPos;

        public _ILandeRixCtrlEvents_OnRightMouseButtonUpEvent(short flags, int xPos, int yPos)
        {
            this.flags = flags;
            this.xPos = xPos;
            this.yPos = yPos;
        }
    }

    public delegate void _ILandeRixCtrlEvents_OnRightMouseButtonUpEventHandler(object sender, _ILandeRixCtrlEvents_OnRightMouseButtonUpEvent e);

    public class _ILandeRixCtrlEvents_OnMouseWheelEvent
    {
        /// <summary>
        /// The wheel event carries keys where the other mouse events carry flags, plus a delta;
        /// delta is a short, range -32768 to 32767, and its sign is not interpreted here.
        /// </summary>
        public short keys;
        public short delta;
        public int xPos;
        public int yPos;

        /// <summary>
        /// keys and delta are both shorts, so passing them in swapped order still compiles and
        /// silently stores each in the other's field.
        /// </summary>
        public _ILandeRixCtrlEvents_OnMouseWheelEvent(short keys, short delta, int xPos, int yPos)
        {
            this.keys = keys;
            this.delta = delta;
            this.xPos = xPos;
            this.yPos = yPos;
        }
    }

    public delegate void _ILandeRixCtrlEvents_OnMouseWheelEventHandler(object sender, _ILandeRixCtrlEvents_OnMouseWheelEvent e);

    public class _ILandeRixCtrlEvents_OnMouseMoveEvent
    {
        public short flags;
        public int xPos;
        public int yPos;

        public _ILandeRixCtrlEvents_OnMouseMoveEvent(short flags, int xPos, int yPos)
        {
            this.flags = flags;
            this.xPos = xPos;
            this.yPos = yPos;
        }
    }

    public delegate void _ILandeRixCtrlEvents_OnMouseMoveEventHandler(object sender, _ILandeRixCtrlEvents_OnMouseMoveEvent e);

    public class _ILandeRixCtrlEvents_OnMiddleMouseButtonDownEvent
    {
        public short flags;
        public int xPos;
        public int yPos;

        public _ILandeRixCtrlEvents_OnMiddleMouseButtonDownEvent(short flags, int xPos, int yPos)
        {
            this.flags = flags;
            this.xPos = xPos;
            this.yPos = yPos;
        }
    }

    public delegate void _ILandeRixCtrlEvents_OnMiddleMouseButtonDownEventHandler(object sender, _ILandeRixCtrlEvents_OnMiddleMouseButtonDownEvent e);

    public class _ILandeRixCtrlEvents_OnMiddleMouseButtonUpEvent
    {
        public short flags;
        public int xPos;
        public int yPos;

        public _ILandeRixCtrlEvents_OnMiddleMouseButtonUpEvent(short flags, int xPos, int yPos)
        {
            this.flags = flags;
            this.xPos = xPos;
            this.yPos = yPos;
        }
    }

    public delegate void _ILandeRixCtrlEvents_OnMiddleMouseButtonUpEventHandler(object sender, _ILandeRixCtrlEvents_OnMiddleMouseButtonUpEvent e);

    public class _ILandeRixCtrlEvents_OnMiddleMouseButtonDblClickEvent
    {
        public short flags;
        public int xPos;
        public int yPos;

        public _ILandeRixCtrlEvents_OnMiddleMouseButtonDblClickEvent(short flags, int xPos, int yPos)
        {
            this.flags = flags;
            this.xPos = xPos;
            this.yPos = yPos;
        }
    }

    public delegate void _ILandeRixCtrlEvents_OnMiddleMouseButtonDblClickEventHandler(object sender, _ILandeRixCtrlEvents_OnMiddleMouseButtonDblClickEvent e);

    public class _ILandeRixCtrlEvents_OnZoomChangeEvent
    {
        /// <summary>
        /// zooming is a single unbounded int, stored as given.
        /// </summary>
        public int zooming;

        public _ILandeRixCtrlEvents_OnZoomChangeEvent(int zooming)
        {
            this.zooming = zooming;
        }
    }

    public delegate void _ILandeRixCtrlEvents_OnZoomChangeEventHandler(object sender, _ILandeRixCtrlEvents_OnZoomChangeEvent e);

    public class _ILandeRixCtrlEvents_OnNewFrameEvent
    {
        /// <summary>
        /// The frame time arrives as seven separate shorts rather than a DateTime, and nothing
        /// checks that they form a real date. A month of 13 is stored as is, and rebuilding it with
        /// new DateTime(year, month, day, hour, minute, second, millisecond) would throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public int frame;
        public int lastFrame;
        public short month;
        public short day;
        public short year;
        public short hour;
        public short minute;
        public short second;
        public short millisecond;

        /// <summary>
        /// Seven shorts in a row mean a swapped pair compiles. For example, putting 12 where month
        /// goes and 3 where day goes stores month 12, day 3, with no error.
        /// </summary>
        public _ILandeRixCtrlEvents_OnNewFrameEvent(int frame, int lastFrame, short month, short day, short year, short hour, short minute, short second, short millisecond)
        {
            this.frame = frame;
            this.lastFrame = lastFrame;
            this.month = month;
            this.day = day;
            this.year = year;
            this.hour = hour;
            this.minute = minute;
            this.second = second;
            this.millisecond = millisecond;
        }
    }

    public delegate void _ILandeRixCtrlEvents_OnNewFrameEventHandler(object sender, _ILandeRixCtrlEvents_OnNewFrameEvent e);

    public class _ILandeRixCtrlEvents_OnCaptionClickEvent
    {
        public string server;
        /// <summary>
        /// The ports are shorts, so a port such as 50000 can only arrive in its unchecked short
        /// form, -15536; casting that back with (ushort) gives 50000 again.
        /// </summary>
        public short dataPort;
        public short cmdPort;
        public int cameraID;

        public _ILandeRixCtrlEvents_OnCaptionClickEvent(string server, short dataPort, short cmdPort, int cameraID)
        {
            this.server = server;
            this.dataPort = dataPort;
            this.cmdPort = cmdPort;
            this.cameraID = cameraID;
        }
    }

    public delegate void _ILandeRixCtrlEvents_OnCaptionClickEventHandler(object sender, _ILandeRixCtrlEvents_OnCaptionClickEvent e);

    /// <summary>
    /// This class has the same four fields as the caption-click class but is a distinct type, so
    /// the two events take different handler delegates.
    /// </summary>
    public class _ILandeRixCtrlEvents_OnCameraClickEvent
    {
        public string server;
        public short dataPort;
        public short cmdPort;
        public int cameraID;

        public _ILandeRixCtrlEvents_OnCameraClickEvent(string server, short dataPort, short cmdPort, int cameraID)
        {
            this.server = server;
            this.dataPort = dataPort;
            this.cmdPort = cmdPort;
            this.cameraID = cameraID;
        }
    }

    public delegate void _ILandeRixCtrlEvents_OnCameraClickEventHandler(object sender, _ILandeRixCtrlEvents_OnCameraClickEvent e);

    public class _ILandeRixCtrlEvents_OnLiveFrameEvent
    {
        public int cameraID;
        /// <summary>
        /// The constructor stores the array reference without copying it, so the raiser and every
        /// handler share one buffer and see each other's changes. A null array is accepted.
        /// </summary>
        public byte[] frame;

        public _ILandeRixCtrlEvents_OnLiveFrameEvent(int cameraID, byte[] frame)
        {
            this.cameraID = cameraID;
            this.frame = frame;
        }
    }

    public delegate void _ILandeRixCtrlEvents_OnLiveFrameEventHandler(object sender, _ILandeRixCtrlEvents_OnLiveFrameEvent e);

    public class _ILandeRixCtrlEvents_OnNewFrame2Event
    {
        /// <summary>
        /// In this class, frameNumber and lastFrameNumber hold what the older new-frame event calls
        /// frame and lastFrame, while frame here is the byte array. Code moved between the two
        /// events must map the names.
        /// </summary>
        public int frameNumber;
        public int lastFrameNumber;
        public short month;
        public short day;
        public short year;
        public short hour;
        public short minute;
        public short second;
        public short millisecond;
        public byte[] frame;

        public _ILandeRixCtrlEvents_OnNewFrame2Event(int frameNumber, int lastFrameNumber, short month, short day, short year, short hour, short minute, short second, short millisecond, byte[] frame)
        {
            this.frameNumber = frameNumber;
            this.lastFrameNumber = lastFrameNumber;
            this.month = month;
            this.day = day;
            this.year = year;
            this.hour = hour;
            this.minute = minute;
            this.second = second;
            this.millisecond = millisecond;
            // As in the live-frame class, the byte array is kept by reference, not copied.
            this.frame = frame;
        }
    }

    public delegate void _ILandeRixCtrlEvents_OnNewFrame2EventHandler(object sender, _ILandeRixCtrlEvents_OnNewFrame2Event e);

    public class _ILandeRixCtrlEvents_OnExportFrameEvent
    {
        public int frameNumber;
        /// <summary>
        /// frameTime is a DateTime whose Kind is whatever the raiser gave; it sits between the two
        /// frame numbers in the constructor's parameter order.
        /// </summary>
        public System.DateTime frameTime;
        public int lastFrameNumber;

        public _ILandeRixCtrlEvents_OnExportFrameEvent(int frameNumber, System.DateTime frameTime, int lastFrameNumber)
        {
            this.frameNumber = frameNumber;
            this.frameTime = frameTime;
            this.lastFrameNumber = lastFrameNumber;
        }
    }

    public delegate void _ILandeRixCtrlEvents_OnExportFrameEventHandler(object sender, _ILandeRixCtrlEvents_OnExportFrameEvent e);
}
