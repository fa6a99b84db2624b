/*
 * Declares a managed proxy for a native COM control whose parameters point to video from servers
 * addressed by host, port and camera ID, playback of time ranges or files, pan-tilt-zoom,
 * captions, focus rectangles, snapshots and export. No member has a managed body: the runtime
 * dispatches each call into the COM object, converting strings to BSTRs and copying out values
 * back. Creating an instance with new asks COM for the class registered under the GUID, so it
 * fails with a COMException on machines where the control is not registered. All state, such as
 * the current source, layout and playback window, lives in the native object, and any required
 * order of calls is enforced there, not here.
 */
namespace LanveRex
{
    /// <summary>
    /// COM interop class bound by the GUID below; every member is an extern call into the native
    /// control, so the DispIds and parameter marshalling must match the type library exactly or
    /// late-bound calls reach the wrong method. ClassInterfaceType.None means callers use only the
    /// listed interfaces, and ComSourceInterfaces wires the events from _ILandeRixCtrlEvents.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("7310E85A-BE41-439B-8920-AE334BDC7918")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(34)))]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("LanveRex._ILandeRixCtrlEvents\0\0")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class LandeRixCtrlClass : ILandeRixCtrl, LandeRixCtrl, _ILandeRixCtrlEvents_Event {
        
        /// <summary>
        /// Takes no arguments, so it acts on whatever source, file or time window earlier setter
        /// calls have left in the native object; the managed side keeps no record of that setup.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void play();
        
        /// <summary>
        /// Like play and stop, this is a bare dispatch; the native object alone decides what
        /// pausing means in its current mode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern void pause();
        
        /// <summary>
        /// Width and height go across by value as 32-bit ints with no managed range check, so zero
        /// or negative sizes reach the control unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void setSize([System.Runtime.InteropServices.In()] int width, [System.Runtime.InteropServices.In()] int height);

        /// <summary>
        /// Coordinates are plain ints passed straight through; nothing here clamps them to the
        /// container's bounds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern void setPosition([System.Runtime.InteropServices.In()] int x, [System.Runtime.InteropServices.In()] int y);

        /// <summary>
        /// One dispatch carries all four values, instead of two round trips through setPosition and
        /// setSize.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern void setPositionAndSize([System.Runtime.InteropServices.In()] int x, [System.Runtime.InteropServices.In()] int y, [System.Runtime.InteropServices.In()] int width, [System.Runtime.InteropServices.In()] int height);

        /// <summary>
        /// Ports are 16-bit signed shorts, ranging from -32768 to 32767, so a port above 32767 must
        /// be passed as its unchecked cast: port 50000 becomes (short)-15536, which has the same 16
        /// bits. The server string is copied into a BSTR for the duration of the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern void setStreamingSource([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string server, [System.Runtime.InteropServices.In()] short ServerDataPort, [System.Runtime.InteropServices.In()] short ServerCmdPort, [System.Runtime.InteropServices.In()] int cameraID);
        
        /// <summary>
        /// No arguments; it works on the control's current state and has no managed side effects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern void stop();

        /// <summary>
        /// The moment goes in as six separate ints, not a DateTime, and nothing validates them
        /// here, so a month of 13 reaches the control as is. setEnd and each half of
        /// getActualPlaybackTimes use the same six-int shape.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern void setEpoch([System.Runtime.InteropServices.In()] int year, [System.Runtime.InteropServices.In()] int month, [System.Runtime.InteropServices.In()] int day, [System.Runtime.InteropServices.In()] int hour, [System.Runtime.InteropServices.In()] int minute, [System.Runtime.InteropServices.In()] int second);

        /// <summary>
        /// Color is one packed int, while Alignment and FontPoint are shorts. The signature is
        /// identical to setLowerPanel's, so calling the wrong one compiles cleanly but reaches a
        /// different DispId.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual extern void setCaption([System.Runtime.InteropServices.In()] int Color, [System.Runtime.InteropServices.In()] int height, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text, [System.Runtime.InteropServices.In()] short Alignment, [System.Runtime.InteropServices.In()] short FontPoint);

        /// <summary>
        /// Same parameter list as setCaption but dispatched under its own DispId; nothing beyond
        /// the method name tells the two apart at a call site.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        public virtual extern void setLowerPanel([System.Runtime.InteropServices.In()] int Color, [System.Runtime.InteropServices.In()] int height, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text, [System.Runtime.InteropServices.In()] short Alignment, [System.Runtime.InteropServices.In()] short FontPoint);

        /// <summary>
        /// Takes both a presetID and a presetName, plus a single Port where setStreamingSource
        /// takes two. The Port short follows the same signed-range rule as the other ports.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        public virtual extern void recallPreset([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string server, [System.Runtime.InteropServices.In()] short Port, [System.Runtime.InteropServices.In()] int cameraID, [System.Runtime.InteropServices.In()] int presetID, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string presetName);

        /// <summary>
        /// No port is passed, only server and camera ID. The command is a free-form BSTR with no
        /// managed validation, and stopPTZ takes the same server and cameraID pair.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        public virtual extern void startPTZ([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string server, [System.Runtime.InteropServices.In()] int cameraID, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string command, [System.Runtime.InteropServices.In()] int speed);

        /// <summary>
        /// Addressed by the same server string and cameraID as startPTZ; the control decides what
        /// happens if no movement is running.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        public virtual extern void stopPTZ([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string server, [System.Runtime.InteropServices.In()] int cameraID);

        /// <summary>
        /// These parameters lack the In attribute, but by-value ints and strings default to in-only
        /// marshalling, so the call behaves like the other setters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        public virtual extern void setFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string fileName, int startFrame, int endFrame);

        /// <summary>
        /// A frame number passed as a 32-bit int, with no managed check against the startFrame and
        /// endFrame given to setFile.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        public virtual extern void setFilePosition(int frame);

        /// <summary>
        /// Here level is a signed int, whereas setTraceLevel takes a uint, so a level above
        /// int.MaxValue can only be sent through setTraceLevel.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        public virtual extern void setTraceFile([System.Runtime.InteropServices.In()] int level, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filePathAndName);

        /// <summary>
        /// The layout is chosen by a bare int ID; the managed side defines no names or limits for
        /// it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        public virtual extern void setLayout([System.Runtime.InteropServices.In()] int LayoutID);

        /// <summary>
        /// Data and command ports come in the same order as in setStreamingSource, and both are
        /// shorts subject to the signed-range cast for values above 32767.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        public virtual extern void addServer([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Address, [System.Runtime.InteropServices.In()] short dataPort, [System.Runtime.InteropServices.In()] short cmdPort);

        /// <summary>
        /// DisplayIndex and EnablePTZ are plain ints rather than an index type or bool, so the
        /// caller supplies the exact numeric value the control expects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        public virtual extern void addCamera([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string server, [System.Runtime.InteropServices.In()] int cameraID, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CameraName, [System.Runtime.InteropServices.In()] int DisplayIndex, [System.Runtime.InteropServices.In()] int EnablePTZ);
        
        /// <summary>
        /// No arguments; whatever the control clears, it does so natively, and there is no managed
        /// state to reset.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        public virtual extern void clear();
        
        /// <summary>
        /// Takes only the caption text, with no server or camera argument, unlike most per-camera
        /// members.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        public virtual extern void setCameraCaption([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Caption);

        /// <summary>
        /// The returned BSTR is converted to a managed string and the native buffer released by the
        /// marshaller; the text's layout is defined by the control and is not parsed by this class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string getCameraIDs([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string server, [System.Runtime.InteropServices.In()] short Port);

        /// <summary>
        /// The int result from the control comes back unchanged; no managed code checks it for a
        /// failure value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        public virtual extern int mapCameraIdx([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string server, [System.Runtime.InteropServices.In()] short Port, [System.Runtime.InteropServices.In()] int CameraIdx);

        /// <summary>
        /// The switch travels as a 32-bit int, not a bool, so whatever number the caller passes
        /// reaches the control unconverted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        public virtual extern void setShowMetrics([System.Runtime.InteropServices.In()] int ShowMetrics);
        
        /// <summary>
        /// Same six-int shape as setEpoch, with no managed check on its fields or their order
        /// relative to the epoch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        public virtual extern void setEnd([System.Runtime.InteropServices.In()] int year, [System.Runtime.InteropServices.In()] int month, [System.Runtime.InteropServices.In()] int day, [System.Runtime.InteropServices.In()] int hour, [System.Runtime.InteropServices.In()] int minute, [System.Runtime.InteropServices.In()] int second);

        /// <summary>
        /// All twelve are out-only, so nothing is sent in and each value is copied back after the
        /// native call returns. A caller must supply all twelve variables, though discards such as
        /// out _ can drop the unneeded ones.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        public virtual extern void getActualPlaybackTimes([System.Runtime.InteropServices.Out()] out int StartYear, [System.Runtime.InteropServices.Out()] out int StartMonth, [System.Runtime.InteropServices.Out()] out int StartDay, [System.Runtime.InteropServices.Out()] out int StartHour, [System.Runtime.InteropServices.Out()] out int StartMinute, [System.Runtime.InteropServices.Out()] out int StartSecond, [System.Runtime.InteropServices.Out()] out int EndYear, [System.Runtime.InteropServices.Out()] out int EndMonth, [System.Runtime.InteropServices.Out()] out int EndDay, [System.Runtime.InteropServices.Out()] out int EndHour, [System.Runtime.InteropServices.Out()] out int EndMinute, [System.Runtime.InteropServices.Out()] out int EndSecond);
        
        /// <summary>
        /// A 64-bit long is used: at one billion nanoseconds per second, a 32-bit int would
        /// overflow after about 2.1 seconds, while a long lasts about 292 years.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        public virtual extern void getNanosecondsSinceStart([System.Runtime.InteropServices.Out()] out long nanoseconds);
        
        /// <summary>
        /// Seconds travel as an int, so the reachable offset tops out at int.MaxValue seconds,
        /// roughly 68 years, and negative values are not rejected here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        public virtual extern void setPlaybackPosition([System.Runtime.InteropServices.In()] int SecondsFromStart);
        
        /// <summary>
        /// Parameter order differs from most members: the camera name leads, and server and
        /// cameraID come last. burnTimeOnImage is an int, not a bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        public virtual extern void Snapshot([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CameraName, [System.Runtime.InteropServices.In()] int burnTimeOnImage, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string server, [System.Runtime.InteropServices.In()] int cameraID);

        /// <summary>
        /// The mode is a bare int; its meaning and valid values are defined only by the native
        /// control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        public virtual extern void setContentMode([System.Runtime.InteropServices.In()] int ContentMode);

        /// <summary>
        /// Another int-coded setting passed straight through with no managed mapping.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        public virtual extern void setDisplayMode([System.Runtime.InteropServices.In()] int DisplayMode);

        /// <summary>
        /// The switch is an int, not a bool, following the pattern of the other flag setters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        public virtual extern void setPassClicksToContainer([System.Runtime.InteropServices.In()] int PassClicksToContainer);
        
        /// <summary>
        /// Both strings become BSTR copies for the call; the managed side keeps no copy after the
        /// dispatch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        public virtual extern void setCredentials([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Username, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Password);
        
        /// <summary>
        /// A zero-argument call; any effect comes from the control itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        public virtual extern void sendNullMessage();
        
        /// <summary>
        /// Receives its own address, port and credentials, so it does not depend on earlier
        /// setCredentials or addServer calls. The int result is returned unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        public virtual extern int testCredentials([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ServerAddress, [System.Runtime.InteropServices.In()] short ServerPort, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Username, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Password);
        
        /// <summary>
        /// No arguments; advancing one unit happens entirely inside the control, based on its
        /// current playback state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        public virtual extern void step();
        
        /// <summary>
        /// The cursor is picked by an int ID with no managed enumeration of allowed values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        public virtual extern void setCursor([System.Runtime.InteropServices.In()] int CursorID);

        /// <summary>
        /// Colour comes as three separate ints for Red, Green and Blue, unlike the single packed
        /// Color of setCaption. Show is an int flag.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(49)]
        public virtual extern void showFocusRect([System.Runtime.InteropServices.In()] int Show, [System.Runtime.InteropServices.In()] int width, [System.Runtime.InteropServices.In()] int Red, [System.Runtime.InteropServices.In()] int Green, [System.Runtime.InteropServices.In()] int Blue);
        
        /// <summary>
        /// Two out-only ints filled by the control; their values before the call are never read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(51)]
        public virtual extern void getVideoDimensions([System.Runtime.InteropServices.Out()] out int width, [System.Runtime.InteropServices.Out()] out int height);

        /// <summary>
        /// No arguments; it only returns the native view to the control's default zoom.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(54)]
        public virtual extern void resetZoom();
        
        /// <summary>
        /// Same leading parameters as Snapshot, with a destination fileName added last, and
        /// dispatched under its own DispId.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(55)]
        public virtual extern void SnapshotEx([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CameraName, [System.Runtime.InteropServices.In()] int burnTimeOnImage, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string server, [System.Runtime.InteropServices.In()] int cameraID, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string fileName);
        
        /// <summary>
        /// Targets one camera by server and cameraID, with Draw as an int switch, whereas
        /// showFocusRect takes no camera but carries the width and colour.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(56)]
        public virtual extern void drawFocusRect([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string server, [System.Runtime.InteropServices.In()] int cameraID, [System.Runtime.InteropServices.In()] int Draw);
        
        /// <summary>
        /// Uses the same server, Port and cameraID triple that recallPreset takes. The returned
        /// BSTR becomes a managed string with a format defined by the control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(57)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string getPresets([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string server, [System.Runtime.InteropServices.In()] short Port, [System.Runtime.InteropServices.In()] int cameraID);

        /// <summary>
        /// Unsigned, so the full 0 to 4294967295 range reaches the control, unlike the int level of
        /// setTraceFile.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(58)]
        public virtual extern void setTraceLevel([System.Runtime.InteropServices.In()] uint level);
        
        /// <summary>
        /// Returned as a plain string; no XML parsing or validation happens here, so callers must
        /// load it themselves.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(59)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string getCameraInformationXML([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string server, [System.Runtime.InteropServices.In()] short Port);

        /// <summary>
        /// An int switch passed unchanged, like setShowMetrics and setPassClicksToContainer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(60)]
        public virtual extern void setShowMotionWithColor([System.Runtime.InteropServices.In()] int ShowMotionWithColor);
        
        /// <summary>
        /// Same server and Port pair as getCameraInformationXML; the result is raw text handed back
        /// as a managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(61)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string getServerRegistrationInformationXML([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string server, [System.Runtime.InteropServices.In()] short Port);
        
        /// <summary>
        /// Adds cameraID to the server and Port pair; the XML string is returned without any
        /// managed processing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(62)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string getCameraMetadataXML([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string server, [System.Runtime.InteropServices.In()] short Port, [System.Runtime.InteropServices.In()] int cameraID);
        
        /// <summary>
        /// The cell is chosen by an int ID, and the metrics come back as a BSTR converted to a
        /// managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(63)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string getCellMetrics([System.Runtime.InteropServices.In()] int CellId);
        
        /// <summary>
        /// DateTime parameters marshal as COM DATE values by default, which do not carry
        /// DateTime.Kind, and the bool marshals as VARIANT_BOOL. JPEGQuality and DownsamplePercent
        /// are shorts with no managed range check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(64)]
        public virtual extern void exportVideo([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string server, [System.Runtime.InteropServices.In()] short Port, [System.Runtime.InteropServices.In()] int cameraID, [System.Runtime.InteropServices.In()] System.DateTime StartTime, [System.Runtime.InteropServices.In()] System.DateTime EndTime, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string LocalFileName, [System.Runtime.InteropServices.In()] short JPEGQuality, [System.Runtime.InteropServices.In()] bool BurnTimeOnFrames, [System.Runtime.InteropServices.In()] short DownsamplePercent);
        
        /// <summary>
        /// Same server and Port arguments as getCameraIDs, dispatched under its own DispId and
        /// returning a managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(65)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string getCameraIDsEx([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string server, [System.Runtime.InteropServices.In()] short Port);
        
        /// <summary>
        /// The count comes back as a plain int straight from the control, with no managed caching.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(66)]
        public virtual extern int getPlaybackFrameCount();
        
        /// <summary>
        /// The result is an int, not a bool, so callers compare the numeric value the control
        /// returns rather than relying on marshalled truth values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(67)]
        public virtual extern int isStreamingWithValidFrame([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string server, [System.Runtime.InteropServices.In()] int cameraID);
    }
}
