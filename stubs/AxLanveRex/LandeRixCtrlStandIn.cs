// Stand-in for the vendor's native video control as the shared client of ServerModel.LandeRix: the
// real one is COM, which cannot be had here. It answers from the stand-in RecordingServer; members
// nothing calls throw NotSupportedException.
using System;
using System.Linq;
using System.Xml.Linq;
using LanveRex;

namespace AxLanveRex
{
    public class LandeRixCtrlStandIn : LandeRixCtrl
    {
        private string _user;
        private string _password;

        /// <summary>
        /// 1 when the described server listens on this host and command port and knows the account,
        /// else 0.
        /// </summary>
        public int testCredentials(String ServerAddress, short ServerPort, string Username, string Password)
        {
            RecordingServer server = RecordingServer.Current;
            return server.IsHost(ServerAddress) && ServerPort == server.CommandPort && server.Accepts(Username, Password) ? 1 : 0;
        }

        public void setCredentials(string Username, string Password)
        {
            _user = Username;
            _password = Password;
        }

        /// <summary>
        /// One Camera element a described camera, or null when the host, port or kept account is
        /// not the server's.
        /// </summary>
        public string getCameraInformationXML(string server, short Port)
        {
            if (!Answers(server, Port))
            {
                return null;
            }
            return new XElement("Cameras", RecordingServer.Current.Cameras.Select(camera =>
                new XElement("Camera",
                             new XElement("ID", camera.Id),
                             new XElement("Name", camera.Name),
                             new XElement("Description", camera.Description),
                             new XElement("IsPTZ", camera.IsPtz)))).ToString();
        }

        /// <summary>
        /// "id-label,id-label", or null when the camera is unknown or has no presets.
        /// </summary>
        public string getPresets(string server, short Port, int cameraID)
        {
            RecordingServer.Camera camera = Answers(server, Port) ? RecordingServer.Current.Find(server, cameraID) : null;
            if (camera == null || camera.Presets.Count == 0)
            {
                return null;
            }
            return string.Join(",", camera.Presets.Select(preset => preset.Key + "-" + preset.Value));
        }

        /// <summary>
        /// Stops the camera and sends it to the preset, when the camera has it.
        /// </summary>
        public void recallPreset(string server, short Port, int cameraID, int presetID, string presetName)
        {
            RecordingServer.Camera camera = Answers(server, Port) ? RecordingServer.Current.Find(server, cameraID) : null;
            if (camera != null && camera.IsPtz && camera.Presets.ContainsKey(presetID))
            {
                camera.Move = null;
                camera.Preset = camera.Presets[presetID];
            }
        }

        private bool Answers(string server, short port)
        {
            return testCredentials(server, port, _user, _password) == 1;
        }

        public void play() { throw new NotSupportedException(); }
        public void pause() { throw new NotSupportedException(); }
        public void setSize(int width, int height) { throw new NotSupportedException(); }
        public void setPosition(int x, int y) { throw new NotSupportedException(); }
        public void setPositionAndSize(int x, int y, int width, int height) { throw new NotSupportedException(); }
        public void setStreamingSource(string server, short ServerDataPort, short ServerCmdPort, int cameraID) { throw new NotSupportedException(); }
        public void stop() { throw new NotSupportedException(); }
        public void setEpoch(int year, int month, int day, int hour, int minute, int second) { throw new NotSupportedException(); }
        public void setCaption(int Color, int height, string Text, short Alignment, short FontPoint) { throw new NotSupportedException(); }
        public void setLowerPanel(int Color, int height, string Text, short Alignment, short FontPoint) { throw new NotSupportedException(); }
        public void startPTZ(string server, int cameraID, string command, int speed) { throw new NotSupportedException(); }
        public void stopPTZ(string server, int cameraID) { throw new NotSupportedException(); }
        public void setFile(string fileName, int startFrame, int endFrame) { throw new NotSupportedException(); }
        public void setFilePosition(int frame) { throw new NotSupportedException(); }
        public void setTraceFile(int level, string filePathAndName) { throw new NotSupportedException(); }
        public void setLayout(int LayoutID) { throw new NotSupportedException(); }
        public void addServer(string Address, short dataPort, short cmdPort) { throw new NotSupportedException(); }
        public void addCamera(string server, int cameraID, string CameraName, int DisplayIndex, int EnablePTZ) { throw new NotSupportedException(); }
        public void clear() { throw new NotSupportedException(); }
        public void setCameraCaption(string Caption) { throw new NotSupportedException(); }
        public string getCameraIDs(string server, short Port) { throw new NotSupportedException(); }
        public int mapCameraIdx(string server, short Port, int CameraIdx) { throw new NotSupportedException(); }
        public void setShowMetrics(int ShowMetrics) { throw new NotSupportedException(); }
        public void setEnd(int year, int month, int day, int hour, int minute, int second) { throw new NotSupportedException(); }
        public void getActualPlaybackTimes(out int StartYear, out int StartMonth, out int StartDay, out int StartHour, out int StartMinute, out int StartSecond, out int EndYear, out int EndMonth, out int EndDay, out int EndHour, out int EndMinute, out int EndSecond) { throw new NotSupportedException(); }
        public void getNanosecondsSinceStart(out long nanoseconds) { throw new NotSupportedException(); }
        public void setPlaybackPosition(int SecondsFromStart) { throw new NotSupportedException(); }
        public void Snapshot(string CameraName, int burnTimeOnImage, string server, int cameraID) { throw new NotSupportedException(); }
        public void setContentMode(int ContentMode) { throw new NotSupportedException(); }
        public void setDisplayMode(int DisplayMode) { throw new NotSupportedException(); }
        public void setPassClicksToContainer(int PassClicksToContainer) { throw new NotSupportedException(); }
        public void sendNullMessage() { throw new NotSupportedException(); }
        public void step() { throw new NotSupportedException(); }
        public void setCursor(int CursorID) { throw new NotSupportedException(); }
        public void showFocusRect(int Show, int width, int Red, int Green, int Blue) { throw new NotSupportedException(); }
        public void getVideoDimensions(out int width, out int height) { throw new NotSupportedException(); }
        public void resetZoom() { throw new NotSupportedException(); }
        public void SnapshotEx(string CameraName, int burnTimeOnImage, string server, int cameraID, String fileName) { throw new NotSupportedException(); }
        public void drawFocusRect(string server, int cameraID, int Draw) { throw new NotSupportedException(); }
        public void setTraceLevel(uint level) { throw new NotSupportedException(); }
        public void setShowMotionWithColor(int ShowMotionWithColor) { throw new NotSupportedException(); }
        public string getServerRegistrationInformationXML(string server, short Port) { throw new NotSupportedException(); }
        public string getCameraMetadataXML(string server, short Port, int cameraID) { throw new NotSupportedException(); }
        public string getCellMetrics(int CellId) { throw new NotSupportedException(); }
        public void exportVideo(string server, short Port, int cameraID, DateTime StartTime, DateTime EndTime, string LocalFileName, short JPEGQuality, bool BurnTimeOnFrames, short DownsamplePercent) { throw new NotSupportedException(); }
        public string getCameraIDsEx(string server, short Port) { throw new NotSupportedException(); }
        public int getPlaybackFrameCount() { throw new NotSupportedException(); }
        public int isStreamingWithValidFrame(string server, int cameraID) { throw new NotSupportedException(); }
    }
}
