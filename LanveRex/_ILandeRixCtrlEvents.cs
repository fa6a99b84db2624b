/*
 * Declares a COM dispatch interface of 28 notification methods covering mouse input, zoom,
 * connection and streaming state, PTZ and playback transitions, and frame data, together with one
 * delegate type per method. Because the interface is dispatch-only, incoming calls are matched to
 * members by their DispId numbers, 1 to 28, not by declaration order. Each delegate repeats its
 * member's parameter list and marshalling attributes one for one, so a method that fits a delegate
 * also fits the matching interface member. Nothing here keeps state: every call carries all of its
 * data in its arguments, and every parameter is marked in-only.
 */
using LanveRex;

namespace LanveRex
{
    /// <summary>
    /// ComImport with the Guid binds this managed interface to the existing COM interface of that
    /// identity, so the Guid must stay exactly as written. InterfaceIsIDispatch means calls arrive
    /// through IDispatch::Invoke, where each member is found by its DispId. Reordering members is
    /// therefore harmless, but changing a DispId would send that event to the wrong method or to
    /// none.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("599D4219-260F-41F7-9FDE-FC36B8A01C7D")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _ILandeRixCtrlEvents
    {
        #region ILandeRixCtrlEvents Members

        /// <summary>
        /// InternalCall marks the member as having no managed body, so calls go through the
        /// runtime's COM interop layer. The In attribute on each argument marshals it only from
        /// caller to callee, so changes a handler makes to a parameter are not passed back. The
        /// same pattern holds for every member below.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnLeftMouseButtonDown([System.Runtime.InteropServices.In] short Flags, [System.Runtime.InteropServices.In] int xPos, [System.Runtime.InteropServices.In] int yPos);

        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnRightMouseButtonDown([System.Runtime.InteropServices.In] short Flags, [System.Runtime.InteropServices.In] int xPos, [System.Runtime.InteropServices.In] int yPos);

        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnLeftMouseButtonDblClk([System.Runtime.InteropServices.In] short Flags, [System.Runtime.InteropServices.In] int xPos, [System.Runtime.InteropServices.In] int yPos);

        [System.Runtime.InteropServices.DispId(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnRightMouseButtonDblClk([System.Runtime.InteropServices.In] short Flags, [System.Runtime.InteropServices.In] int xPos, [System.Runtime.InteropServices.In] int yPos);

        [System.Runtime.InteropServices.DispId(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnLeftMouseButtonUp([System.Runtime.InteropServices.In] short Flags, [System.Runtime.InteropServices.In] int xPos, [System.Runtime.InteropServices.In] int yPos);

        [System.Runtime.InteropServices.DispId(6)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnRightMouseButtonUp([System.Runtime.InteropServices.In] short Flags, [System.Runtime.InteropServices.In] int xPos, [System.Runtime.InteropServices.In] int yPos);

        /// <summary>
        /// This is the only mouse event whose first parameter is Keys rather than Flags, and it
        /// adds a Delta before the position. A handler written for the three-argument mouse events
        /// cannot be reused here. Delta is a signed short, so it can carry values of either sign.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnMouseWheel([System.Runtime.InteropServices.In] short Keys, [System.Runtime.InteropServices.In] short Delta, [System.Runtime.InteropServices.In] int xPos, [System.Runtime.InteropServices.In] int yPos);

        [System.Runtime.InteropServices.DispId(8)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnMouseMove([System.Runtime.InteropServices.In] short Flags, [System.Runtime.InteropServices.In] int xPos, [System.Runtime.InteropServices.In] int yPos);

        [System.Runtime.InteropServices.DispId(9)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnMiddleMouseButtonDown([System.Runtime.InteropServices.In] short Flags, [System.Runtime.InteropServices.In] int xPos, [System.Runtime.InteropServices.In] int yPos);

        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnMiddleMouseButtonUp([System.Runtime.InteropServices.In] short Flags, [System.Runtime.InteropServices.In] int xPos, [System.Runtime.InteropServices.In] int yPos);

        /// <summary>
        /// The middle-button events at DispIds 9 to 11 follow DispIds 1 to 8 instead of sitting
        /// beside the left and right button events. Any code that maps these numbers must list them
        /// exactly as declared.
        /// </summary>
        [System.Runtime.InteropServices.DispId(11)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnMiddleMouseButtonDblClick([System.Runtime.InteropServices.In] short Flags, [System.Runtime.InteropServices.In] int xPos, [System.Runtime.InteropServices.In] int yPos);

        /// <summary>
        /// The zoom value arrives as a single int with no accompanying range or units. A handler
        /// should read it as given rather than assume any scale.
        /// </summary>
        [System.Runtime.InteropServices.DispId(12)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnZoomChange([System.Runtime.InteropServices.In] int Zooming);

        /// <summary>
        /// The parameterless notifications from here through DispId 25 carry no arguments at all. A
        /// handler that needs to know the current state, such as whether a PTZ or playback phase is
        /// active, must record it itself when the matching start and end calls arrive.
        /// </summary>
        [System.Runtime.InteropServices.DispId(13)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnIdle();

        [System.Runtime.InteropServices.DispId(14)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnConnecting();

        [System.Runtime.InteropServices.DispId(15)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnStreaming();

        /// <summary>
        /// The time stamp comes as separate short fields in the order month, day, year, hour,
        /// minute, second, millisecond. To build a DateTime, a handler must reorder them: month 3,
        /// day 14, year 2020 becomes new DateTime(2020, 3, 14, hour, minute, second, millisecond).
        /// Here the parameter named frame is an int counter, not pixel data.
        /// </summary>
        [System.Runtime.InteropServices.DispId(16)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnNewFrame([System.Runtime.InteropServices.In] int frame, [System.Runtime.InteropServices.In] int lastFrame, [System.Runtime.InteropServices.In] short month, [System.Runtime.InteropServices.In] short day, [System.Runtime.InteropServices.In] short year, [System.Runtime.InteropServices.In] short hour, [System.Runtime.InteropServices.In] short minute, [System.Runtime.InteropServices.In] short second, [System.Runtime.InteropServices.In] short millisecond);

        /// <summary>
        /// The server name is marshalled as a BSTR and arrives as a managed string. The ports are
        /// signed shorts holding -32768 to 32767, so a port number above 32767 arrives negative.
        /// Casting to ushort restores it, for example -25536 becomes 40000.
        /// </summary>
        [System.Runtime.InteropServices.DispId(17)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnCaptionClick([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string server, [System.Runtime.InteropServices.In] short dataPort, [System.Runtime.InteropServices.In] short cmdPort, [System.Runtime.InteropServices.In] int cameraID);

        /// <summary>
        /// This member has the same parameters, attributes and port range as the caption click at
        /// DispId 17. It has its own DispId, though, so the two are delivered as separate events.
        /// </summary>
        [System.Runtime.InteropServices.DispId(18)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnCameraClick([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string server, [System.Runtime.InteropServices.In] short dataPort, [System.Runtime.InteropServices.In] short cmdPort, [System.Runtime.InteropServices.In] int cameraID);

        [System.Runtime.InteropServices.DispId(19)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnDPTZStart();

        [System.Runtime.InteropServices.DispId(20)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnDPTZEnd();

        [System.Runtime.InteropServices.DispId(21)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnDPTZReset();

        [System.Runtime.InteropServices.DispId(22)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnPTZStart();

        [System.Runtime.InteropServices.DispId(23)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnPTZEnd();

        [System.Runtime.InteropServices.DispId(24)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnPlaybackStart();

        [System.Runtime.InteropServices.DispId(25)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnPlaybackEnd();

        /// <summary>
        /// The frame bytes come with no separate length argument, so the array's own Length gives
        /// the size. The content of the bytes is not interpreted here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(26)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnLiveFrame([System.Runtime.InteropServices.In] int cameraID, [System.Runtime.InteropServices.In] byte[] frame);

        /// <summary>
        /// This member carries the same counter and time fields as DispId 16, in the same month,
        /// day, year order, and adds the frame bytes as a final array. The int counters are renamed
        /// frameNumber and lastFrameNumber because frame now names the byte array. A handler ported
        /// from DispId 16 must not take frame for the counter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(27)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnNewFrame2([System.Runtime.InteropServices.In] int frameNumber, [System.Runtime.InteropServices.In] int lastFrameNumber, [System.Runtime.InteropServices.In] short month, [System.Runtime.InteropServices.In] short day, [System.Runtime.InteropServices.In] short year, [System.Runtime.InteropServices.In] short hour, [System.Runtime.InteropServices.In] short minute, [System.Runtime.InteropServices.In] short second, [System.Runtime.InteropServices.In] short millisecond, [System.Runtime.InteropServices.In] byte[] frame);

        /// <summary>
        /// Unlike DispIds 16 and 27, the time arrives already combined as a DateTime, so no
        /// reordering of date fields is needed. The last frame number comes after the time here,
        /// not directly after the frame number as in those members.
        /// </summary>
        [System.Runtime.InteropServices.DispId(28)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnExportFrame([System.Runtime.InteropServices.In] int frameNumber, [System.Runtime.InteropServices.In] System.DateTime frameTime, [System.Runtime.InteropServices.In] int lastFrameNumber);

        #endregion
    }

    /// <summary>
    /// ComVisible(false) keeps each delegate type out of what COM sees if the assembly is exposed
    /// to COM. The delegates are declared in alphabetical order rather than DispId order, so each
    /// one must be matched to its interface member by name.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ILandeRixCtrlEvents_OnCameraClickEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string server, [System.Runtime.InteropServices.In] short dataPort, [System.Runtime.InteropServices.In] short cmdPort, [System.Runtime.InteropServices.In] int cameraID);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ILandeRixCtrlEvents_OnCaptionClickEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string server, [System.Runtime.InteropServices.In] short dataPort, [System.Runtime.InteropServices.In] short cmdPort, [System.Runtime.InteropServices.In] int cameraID);

    /// <summary>
    /// The delegates for the parameterless events are all void with empty parameter lists, matching
    /// their interface members. Any of them could point to the same parameterless method, but each
    /// remains a distinct delegate type.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ILandeRixCtrlEvents_OnConnectingEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ILandeRixCtrlEvents_OnDPTZEndEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ILandeRixCtrlEvents_OnDPTZResetEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ILandeRixCtrlEvents_OnDPTZStartEventHandler();

    /// <summary>
    /// This keeps the DateTime parameter of DispId 28, so a handler gets the combined time rather
    /// than separate fields.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ILandeRixCtrlEvents_OnExportFrameEventHandler([System.Runtime.InteropServices.In] int frameNumber, [System.Runtime.InteropServices.In] System.DateTime frameTime, [System.Runtime.InteropServices.In] int lastFrameNumber);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ILandeRixCtrlEvents_OnIdleEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ILandeRixCtrlEvents_OnLeftMouseButtonDblClkEventHandler([System.Runtime.InteropServices.In] short Flags, [System.Runtime.InteropServices.In] int xPos, [System.Runtime.InteropServices.In] int yPos);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ILandeRixCtrlEvents_OnLeftMouseButtonDownEventHandler([System.Runtime.InteropServices.In] short Flags, [System.Runtime.InteropServices.In] int xPos, [System.Runtime.InteropServices.In] int yPos);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ILandeRixCtrlEvents_OnLeftMouseButtonUpEventHandler([System.Runtime.InteropServices.In] short Flags, [System.Runtime.InteropServices.In] int xPos, [System.Runtime.InteropServices.In] int yPos);

    /// <summary>
    /// The array parameter keeps only the In attribute, matching DispId 26. The frame size is again
    /// the array's Length.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ILandeRixCtrlEvents_OnLiveFrameEventHandler([System.Runtime.InteropServices.In] int cameraID, [System.Runtime.InteropServices.In] byte[] frame);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ILandeRixCtrlEvents_OnMiddleMouseButtonDblClickEventHandler([System.Runtime.InteropServices.In] short Flags, [System.Runtime.InteropServices.In] int xPos, [System.Runtime.InteropServices.In] int yPos);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ILandeRixCtrlEvents_OnMiddleMouseButtonDownEventHandler([System.Runtime.InteropServices.In] short Flags, [System.Runtime.InteropServices.In] int xPos, [System.Runtime.InteropServices.In] int yPos);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ILandeRixCtrlEvents_OnMiddleMouseButtonUpEventHandler([System.Runtime.InteropServices.In] short Flags, [System.Runtime.InteropServices.In] int xPos, [System.Runtime.InteropServices.In] int yPos);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ILandeRixCtrlEvents_OnMouseMoveEventHandler([System.Runtime.InteropServices.In] short Flags, [System.Runtime.InteropServices.In] int xPos, [System.Runtime.InteropServices.In] int yPos);

    /// <summary>
    /// This delegate keeps the Keys, Delta, xPos, yPos order of DispId 7. It is the one mouse
    /// delegate with four parameters.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ILandeRixCtrlEvents_OnMouseWheelEventHandler([System.Runtime.InteropServices.In] short Keys, [System.Runtime.InteropServices.In] short Delta, [System.Runtime.InteropServices.In] int xPos, [System.Runtime.InteropServices.In] int yPos);

    /// <summary>
    /// The parameters follow DispId 27 exactly, with the byte array last. The date fields still
    /// need reordering to year, month, day before constructing a DateTime.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ILandeRixCtrlEvents_OnNewFrame2EventHandler([System.Runtime.InteropServices.In] int frameNumber, [System.Runtime.InteropServices.In] int lastFrameNumber, [System.Runtime.InteropServices.In] short month, [System.Runtime.InteropServices.In] short day, [System.Runtime.InteropServices.In] short year, [System.Runtime.InteropServices.In] short hour, [System.Runtime.InteropServices.In] short minute, [System.Runtime.InteropServices.In] short second, [System.Runtime.InteropServices.In] short millisecond, [System.Runtime.InteropServices.In] byte[] frame);

    /// <summary>
    /// This is declared after the OnNewFrame2 handler because of alphabetical ordering. Its
    /// signature matches DispId 16, with frame as the int counter and no byte array.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ILandeRixCtrlEvents_OnNewFrameEventHandler([System.Runtime.InteropServices.In] int frame, [System.Runtime.InteropServices.In] int lastFrame, [System.Runtime.InteropServices.In] short month, [System.Runtime.InteropServices.In] short day, [System.Runtime.InteropServices.In] short year, [System.Runtime.InteropServices.In] short hour, [System.Runtime.InteropServices.In] short minute, [System.Runtime.InteropServices.In] short second, [System.Runtime.InteropServices.In] short millisecond);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ILandeRixCtrlEvents_OnPTZEndEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ILandeRixCtrlEvents_OnPTZStartEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ILandeRixCtrlEvents_OnPlaybackEndEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ILandeRixCtrlEvents_OnPlaybackStartEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ILandeRixCtrlEvents_OnRightMouseButtonDblClkEventHandler([System.Runtime.InteropServices.In] short Flags, [System.Runtime.InteropServices.In] int xPos, [System.Runtime.InteropServices.In] int yPos);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ILandeRixCtrlEvents_OnRightMouseButtonDownEventHandler([System.Runtime.InteropServices.In] short Flags, [System.Runtime.InteropServices.In] int xPos, [System.Runtime.InteropServices.In] int yPos);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ILandeRixCtrlEvents_OnRightMouseButtonUpEventHandler([System.Runtime.InteropServices.In] short Flags, [System.Runtime.InteropServices.In] int xPos, [System.Runtime.InteropServices.In] int yPos);

    /// <summary>
    /// This delegate matches DispId 15 and takes no arguments.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ILandeRixCtrlEvents_OnStreamingEventHandler();

    /// <summary>
    /// The single int mirrors DispId 12. It is the only delegate whose sole parameter is a number.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _ILandeRixCtrlEvents_OnZoomChangeEventHandler([System.Runtime.InteropServices.In] int Zooming);
}
