/*
 * Declares a COM dual interface so managed code can drive an external control through a
 * runtime-callable wrapper; because of ComImport nothing is implemented here, and every call
 * crosses into the COM object that answers a QueryInterface for this GUID. Strings cross as BSTRs,
 * out parameters are filled by the component, and each DispId is the number that late-bound
 * IDispatch callers use to reach a member. The shown code imposes no call order between members,
 * so any required sequencing is enforced by the component itself.
 */
using System;
using System.Runtime.InteropServices;

namespace LanveRex
{
    /// <summary>
    /// Without an InterfaceType attribute the interface is treated as dual, so its vtable starts
    /// with the IDispatch methods followed by the members in declaration order. Reordering,
    /// inserting or removing a member shifts every later vtable slot and breaks early-bound calls,
    /// even when the DispIds stay the same.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("639DEDF8-3AF5-404D-ABD7-EE8CA4BCF9B1")]
    public interface ILandeRixCtrl
    {
        /// <summary>
        /// PreserveSig is not set, so a failing HRESULT from this member or any other is thrown as
        /// a COMException. Non-void returns such as mapCameraIdx's int or the BSTR-returning
        /// getters are the native method's retval.
        /// </summary>
        [DispId(1)]
        void play();

        [DispId(2)]
        void pause();

        [DispId(4)]
        void setSize([In] int width, [In] int height);

        [DispId(5)]
        void setPosition([In] int x, [In] int y);

        [DispId(6)]
        void setPositionAndSize([In] int x, [In] int y, [In] int width, [In] int height);

        /// <summary>
        /// ServerDataPort and ServerCmdPort are signed 16-bit values, so a port above 32767 has to
        /// be passed wrapped: 50000 goes in as unchecked((short)50000), which is -15536. The same
        /// applies to every short Port parameter below.
        /// </summary>
        [DispId(7)]
        void setStreamingSource([In, MarshalAs(UnmanagedType.BStr)] string server,
                                [In] short ServerDataPort,
                                [In] short ServerCmdPort,
                                [In] int cameraID);

        [DispId(8)]
        void stop();

        /// <summary>
        /// The date and time arrive as six separate ints rather than one value, so callers split a
        /// DateTime themselves (dt.Year, dt.Month and so on). Nothing on the managed side checks
        /// the ranges. setEnd below uses the same shape.
        /// </summary>
        [DispId(12)]
        void setEpoch([In] int year,
                      [In] int month,
                      [In] int day,
                      [In] int hour,
                      [In] int minute,
                      [In] int second);

            [DispId(14)]
            void setCaption([In] int Color,
                      [In] int height,
                      [In, MarshalAs(UnmanagedType.BStr)] string Text,
                      [In] short Alignment,
                      [In] short FontPoint);

            [DispId(15)]
            void setLowerPanel([In] int Color,
                      [In] int height,
                      [In, MarshalAs(UnmanagedType.BStr)] string Text,
                      [In] short Alignment,
                      [In] short FontPoint);

        [DispId(16)]
        void recallPreset([In, MarshalAs(UnmanagedType.BStr)] string server,
                          [In] short Port,
                          [In] int cameraID,
                          [In] int presetID,
                          [In, MarshalAs(UnmanagedType.BStr)] string presetName);

        [DispId(17)]
        void startPTZ([In, MarshalAs(UnmanagedType.BStr)] string server,
                      [In] int cameraID,
                      [In, MarshalAs(UnmanagedType.BStr)] string command,
                      [In] int speed);

        [DispId(18)]
        void stopPTZ([In, MarshalAs(UnmanagedType.BStr)] string server,
                     [In] int cameraID);

        /// <summary>
        /// These parameters carry no [In] attribute, but by-value parameters marshal in only by
        /// default, so they behave like the attributed ones.
        /// </summary>
        [DispId(20)]
        void setFile([MarshalAs(UnmanagedType.BStr)] string fileName, int startFrame, int endFrame);

        [DispId(21)]
        void setFilePosition(int frame);

        [DispId(24)]
        void setTraceFile([In] int level,
                          [In, MarshalAs(UnmanagedType.BStr)] string filePathAndName);

        [DispId(25)]
        void setLayout([In] int LayoutID);

        [DispId(26)]
        void addServer([In, MarshalAs(UnmanagedType.BStr)] string Address,
                       [In] short dataPort,
                       [In] short cmdPort);

        [DispId(27)]
        void addCamera([In, MarshalAs(UnmanagedType.BStr)] string server,
                       [In] int cameraID,
                       [In, MarshalAs(UnmanagedType.BStr)] string CameraName,
                       [In] int DisplayIndex,
                       [In] int EnablePTZ);

        [DispId(28)]
        void clear();

        [DispId(29)]
        void setCameraCaption([In, MarshalAs(UnmanagedType.BStr)] string Caption);

        /// <summary>
        /// The marshaler turns the returned BSTR into a managed string and frees the native copy,
        /// so the caller has nothing to release.
        /// </summary>
        [DispId(30)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getCameraIDs([In, MarshalAs(UnmanagedType.BStr)] string server, [In] short Port);

        [DispId(31)]
        int mapCameraIdx([In, MarshalAs(UnmanagedType.BStr)] string server, [In] short Port, [In] int CameraIdx);

        [DispId(32)]
        void setShowMetrics([In] int ShowMetrics);

        [DispId(33)]
        void setEnd([In] int year,
                      [In] int month,
                      [In] int day,
                      [In] int hour,
                      [In] int minute,
                      [In] int second);

        /// <summary>
        /// The component writes twelve out ints: the six start fields first, then the six end
        /// fields. C# callers must supply every slot, though discards (out _) can fill the ones
        /// they don't need.
        /// </summary>
        [DispId(34)]
        void getActualPlaybackTimes(out int StartYear, out int StartMonth, out int StartDay, out int StartHour, out int StartMinute, out int StartSecond, out int EndYear, out int EndMonth, out int EndDay, out int EndHour, out int EndMinute, out int EndSecond);

        /// <summary>
        /// A 64-bit signed count of nanoseconds holds about 292 years (2^63 ns ≈ 9.2e9 s) before
        /// overflowing.
        /// </summary>
        [DispId(35)]
        void getNanosecondsSinceStart(out long nanoseconds);

        [DispId(36)]
        void setPlaybackPosition([In] int SecondsFromStart);

        [DispId(37)]
        void Snapshot([In, MarshalAs(UnmanagedType.BStr)] string CameraName, [In] int burnTimeOnImage, [In, MarshalAs(UnmanagedType.BStr)] string server, [In] int cameraID);

        [DispId(38)]
        void setContentMode([In] int ContentMode);

        [DispId(39)]
        void setDisplayMode([In] int DisplayMode);

        [DispId(40)]
        void setPassClicksToContainer([In] int PassClicksToContainer);

        [DispId(41)]
        void setCredentials([In, MarshalAs(UnmanagedType.BStr)] string Username,
                                [In, MarshalAs(UnmanagedType.BStr)] string Password);
                                
        [DispId(42)]
        void sendNullMessage();

                                
        /// <summary>
        /// Unlike setCredentials, this call takes the server address and port explicitly and
        /// returns an int. String and string here are the same type.
        /// </summary>
        [DispId(44)]
        int testCredentials([In, MarshalAs(UnmanagedType.BStr)] String ServerAddress,
                            [In] short ServerPort,
                                [In, MarshalAs(UnmanagedType.BStr)] string Username,
                                [In, MarshalAs(UnmanagedType.BStr)] string Password);

        [DispId(45)]
        void step();
        
        [DispId(48)]
        void setCursor([In] int CursorID);

        [DispId(49)]
        void showFocusRect([In] int Show, [In] int width, [In] int Red, [In] int Green, [In] int Blue);

        [DispId(51)]
        void getVideoDimensions(out int width, out int height);

        [DispId(54)]
        void resetZoom();

        [DispId(55)]
        void SnapshotEx([In, MarshalAs(UnmanagedType.BStr)] string CameraName, 
            [In] int burnTimeOnImage, 
            [In, MarshalAs(UnmanagedType.BStr)] string server, 
            [In] int cameraID,
        [In, MarshalAs(UnmanagedType.BStr)] String fileName);

        [DispId(56)]
        void drawFocusRect([In, MarshalAs(UnmanagedType.BStr)] string server, [In] int cameraID, [In] int Draw);

        [DispId(57)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getPresets([In, MarshalAs(UnmanagedType.BStr)] string server, [In] short Port, [In] int cameraID);

        /// <summary>
        /// The level is declared unsigned here but signed in setTraceFile, so the same number may
        /// need a cast depending on which member receives it.
        /// </summary>
        [DispId(58)]
        void setTraceLevel([In] uint level);

        [DispId(59)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getCameraInformationXML([In, MarshalAs(UnmanagedType.BStr)] string server, [In] short Port);

        [DispId(60)]
        void setShowMotionWithColor([In] int ShowMotionWithColor);

        [DispId(61)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getServerRegistrationInformationXML([In, MarshalAs(UnmanagedType.BStr)] string server, [In] short Port);

        [DispId(62)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getCameraMetadataXML([In, MarshalAs(UnmanagedType.BStr)] string server, [In] short Port, [In] int cameraID);

        [DispId(63)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getCellMetrics([In] int CellId);

        /// <summary>
        /// DateTime parameters marshal as an OLE Automation DATE, which carries no DateTimeKind and
        /// only about millisecond precision. A bool in a COM interface marshals as VARIANT_BOOL (-1
        /// or 0) rather than as a 4-byte Win32 BOOL.
        /// </summary>
        [DispId(64)]
        void exportVideo([In, MarshalAs(UnmanagedType.BStr)] string server, [In] short Port, [In] int cameraID, [In] DateTime StartTime, [In] DateTime EndTime, [In, MarshalAs(UnmanagedType.BStr)] string LocalFileName, [In] short JPEGQuality, [In] bool BurnTimeOnFrames, [In] short DownsamplePercent);

        [DispId(65)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getCameraIDsEx([In, MarshalAs(UnmanagedType.BStr)] string server, [In] short Port);

        [DispId(66)]
        int getPlaybackFrameCount();

        /// <summary>
        /// The int result is passed through unchanged from the component; the managed side applies
        /// no interpretation to it.
        /// </summary>
        [DispId(67)]
        int isStreamingWithValidFrame([In, MarshalAs(UnmanagedType.BStr)] string server, [In] int cameraID);
    }
}
