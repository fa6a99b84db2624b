/*
 * Connects camera models to the video server. TestLogin checks credentials through the static
 * ServerModel.LandeRix and records the outcome in the server's IsConnected flag.
 * DiscoverDescendents, GetCameraList and ReplayVideo read that flag to decide whether to log in or
 * stop. DiscoverDescendents turns the server's camera XML into an addnodes document with one
 * configuration node per camera. ReplayVideo and PlayLiveVideo place the camera's own
 * AxLandeRixCtrl in a picture box on the UI thread, set it up for a time range or live streaming,
 * and return that same control, or null on failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using AxLanveRex;
using SellaRen.Enums;
using SellaRen.Models;
using SellaRen.ElviVexAPI;

namespace SellaRen.ElviVexAPI
{
    /// <summary>
    /// Talks to the server through the shared ServerModel.LandeRix and through each camera's own
    /// AxLandeRix control.
    /// </summary>
    public class ElviVexAPIWrapper : IElviVexWrapper
    {
        /// <summary>
        /// Signature of SetControl, used to re-run it on the picture box's UI thread.
        /// </summary>
        private delegate void ControlDelegate(AxLandeRixCtrl controller, IntPtr videoPictureBoxHandle);

        /// <summary>
        /// Docks the camera control inside the window for the handle. Control.FromHandle returns
        /// null for a handle that belongs to no control in this process, and the resulting
        /// exception is logged rather than thrown. When called off the UI thread, Invoke runs this
        /// same method on that thread and waits for it. The return that follows keeps the rest from
        /// running a second time.
        /// </summary>
        private static void SetControl(AxLandeRixCtrl controller, IntPtr videoPictureBoxHandle)
        {
            try
            {
                var videoPictureBox = Control.FromHandle(videoPictureBoxHandle);
                if (videoPictureBox.InvokeRequired)
                {
                    videoPictureBox.Invoke(new ControlDelegate(SetControl), new object[] { controller, videoPictureBoxHandle });
                    return;
                }
                controller.Dock = DockStyle.Fill;
                controller.Location = new Point(0, 0);
                controller.Size = new Size(videoPictureBox.Size.Width, videoPictureBox.Size.Height);
                videoPictureBox.Controls.Add(controller);
                // Disabled right after it is added, so the control itself takes no mouse or
                // keyboard input.
                controller.Enabled = false;
            }
            catch (Exception e)
            {
                ElviVex.WriteToLog(e);
            }
        }

        /// <summary>
        /// Returns Failure when LandeRix is null, when the credential check returns less than 1, or
        /// when anything throws.
        /// </summary>
        public ResultCode TestLogin(ServerModel server)
        {
            try
            {
                if (ServerModel.LandeRix == null)
                    return ResultCode.ResultCode_Failure;
                // IsConnected is cleared before the check and set only when it succeeds, so it
                // stays false if the call throws.
                server.IsConnected = false;
                // Ports are stored as strings; Convert.ToInt16 throws for values above 32767,
                // which ends in the catch below.
                var testCredentials = ServerModel.LandeRix.testCredentials(server.HostOrIP, Convert.ToInt16(server.CommandPort),
                                                                           server.UserName, server.Password);
                // Any count of 1 or more is success; on success the same user name and password
                // are also set on the shared LandeRix for later server calls.
                if (testCredentials >= 1)
                {
                    server.IsConnected = true;
                    ServerModel.LandeRix.setCredentials(server.UserName, server.Password);
                    return ResultCode.ResultCode_Success;
                }
                return ResultCode.ResultCode_Failure;
            }
            catch (Exception e)
            {
                ElviVex.WriteToLog(e);
                return ResultCode.ResultCode_Failure;
            }
        }

        /// <summary>
        /// Builds addnodes &gt; node ("Camera(s)", namespaceid 1149) &gt; children &gt; one node
        /// per camera. Each camera node's parentnamespaceid of 1149 ties it to that root, and it
        /// holds the CameraModel's XML under configuration. When the list cannot be read or is
        /// empty, the root node is returned without a children element.
        /// </summary>
        public XDocument DiscoverDescendents(ServerModel server)
        {
            ElviVex.Log.Info("ElviVexAPIWrapper.DiscoverDescendents(ServerModel)");
            var rootElement = new XElement("node",
                                           new XElement("name", "Camera(s)"),
                                           new XElement("description", ""),
                                           new XElement("namespaceid", 1149),
                                           new XElement("parentnamespaceid", 1150),
                                           new XElement("iscollection", Boolean.TrueString)
                                );
            // The login result is not checked here; GetCameraList tests IsConnected again and
            // fails if the login did not succeed.
            if (!server.IsConnected)
                TestLogin(server);
            List<CameraDetails> cameraList;
            var resultCode = GetCameraList(server, out cameraList);
            if (resultCode == ResultCode.ResultCode_Success && cameraList.Count > 0)
            {
                var childElement = new XElement("children");
                // Entries with an empty or whitespace DeviceID are skipped, so the children
                // element can be present but empty.
                foreach (var cameraDetails in cameraList.Where(cameraDetails => !string.IsNullOrWhiteSpace(cameraDetails.DeviceID)))
                {
                    var cameraModel = new CameraModel(cameraDetails.DeviceID, cameraDetails.LogicalID, cameraDetails.Name,
                                                      cameraDetails.Desc, server, cameraDetails.GlobalNumber, cameraDetails.IsActive,
                                                      cameraDetails.IsPTZEnabled, -1L);
                    childElement.Add(
                        new XElement("node",
                                     new XElement("name", cameraDetails.Name),
                                     new XElement("description", cameraDetails.Desc),
                                     new XElement("namespaceid", 1151),
                                     new XElement("parentnamespaceid", 1149),
                                     new XElement("iscollection", Boolean.FalseString),
                                     new XElement("configuration", cameraModel.ToXmlElement()))
                    );
                }
                rootElement.Add(childElement);
            }
            var addnodes = new XElement("addnodes", rootElement);
            var xmldoc = new XDocument(new XDeclaration("1.0", "utf-8", "yes"), addnodes);
            return xmldoc;
        }

        /// <summary>
        /// Reads the server's camera XML and turns each child element into a CameraDetails,
        /// numbering LogicalID from 1 in document order; e.g. three elements get 1, 2 and 3.
        /// cameraList is set to an empty list first, so the caller can read Count on every return
        /// path. Malformed XML, a missing ID, Name, Description or IsPTZ element, or IsPTZ text
        /// that Convert.ToBoolean rejects throws to the caller, since nothing here catches it.
        /// </summary>
        private static ResultCode GetCameraList(ServerModel server, out List<CameraDetails> cameraList)
        {
            cameraList = new List<CameraDetails>();
            uint i = 1;
            if (!server.IsConnected)
            {
                // Blocks until the user closes the message box, then returns Failure without
                // calling the server.
                MessageBox.Show("Server Not Connected");
                return ResultCode.ResultCode_Failure;
            }
            var cameraInfoString = ServerModel.LandeRix.getCameraInformationXML(server.HostOrIP, Convert.ToInt16(server.CommandPort));
            if (cameraInfoString == null)
                return ResultCode.ResultCode_Failure;
            var cameraInfoList = XElement.Parse(cameraInfoString);
            // A root with no child elements counts as failure rather than as an empty success.
            if (!cameraInfoList.HasElements)
                return ResultCode.ResultCode_Failure;
            var cameraInfo = cameraInfoList.Elements();
            foreach (var xElement in cameraInfo)
            {
                var cameraDetails = new CameraDetails {
                                                          LogicalID = Convert.ToUInt16(i),
                                                          DeviceID = xElement.Element("ID").Value,
                                                          Name = xElement.Element("Name").Value,
                                                          Desc = xElement.Element("Description").Value,
                                                          IsPTZEnabled = Convert.ToBoolean(xElement.Element("IsPTZ").Value),
                                                          IsActive = true
                                                      };
                // GlobalNumber and PtzID are never set here.
                cameraList.Add(cameraDetails);
                i++;
            }
            return ResultCode.ResultCode_Success;
        }

        /// <summary>
        /// Returns null when login fails, when the server reports no playback times for the range,
        /// or when a step throws, which is logged.
        /// </summary>
        public AxLandeRixCtrl ReplayVideo(IntPtr videoPictureBoxHandle, CameraModel camera, DateTime beginTime, DateTime endTime)
        {
            try
            {
                ElviVex.Log.Info("Start ElviVexApiWrapper.ReplayVideo(...). beginTime = " + beginTime.ToString());
                var resultCode = ResultCode.ResultCode_Success;
                // Logs in only when the server is not yet connected; otherwise the Success set
                // above stands.
                if (!camera.Server.IsConnected)
                    resultCode = TestLogin(camera.Server);
                if (resultCode != ResultCode.ResultCode_Success)
                {
                    ElviVex.Log.Info("End ElviVexApiWrapper.ReplayVideo(...). beginTime = " + beginTime.ToString());
                    return null;
                }
                // The control is placed and cleared, given credentials and the source camera, then
                // given the start and end of the range. Only then does the code check that the
                // server can report playback times, and play comes last.
                SetControl(camera.AxLandeRix, videoPictureBoxHandle);
                camera.AxLandeRix.clear();
                camera.AxLandeRix.setCredentials(camera.Server.UserName, camera.Server.Password);
                camera.AxLandeRix.setStreamingSource(camera.Server.HostOrIP, (short)int.Parse(camera.Server.DataPort), (short)int.Parse(camera.Server.CommandPort), int.Parse(camera.DeviceId));
                // Components are passed down to whole seconds, so milliseconds in beginTime and
                // endTime are dropped.
                camera.AxLandeRix.setEpoch(beginTime.Year, beginTime.Month, beginTime.Day, beginTime.Hour, beginTime.Minute, beginTime.Second);
                camera.AxLandeRix.setEnd(endTime.Year, endTime.Month, endTime.Day, endTime.Hour, endTime.Minute, endTime.Second);
                int pbYear, pbMonth, pbDay, pbHour, pbMinute, pbSecond, pbNextYear, pbNextMonth, pbNextDay, pbNextHour, pbNextMinute, pbNextSecond;
                try
                {
                    // The returned times are not used; the call works as a check, and a
                    // COMException from it returns null without the log entry the outer catch
                    // writes.
                    camera.AxLandeRix.getActualPlaybackTimes(out pbYear, out pbMonth, out pbDay, out pbHour, out pbMinute, out pbSecond, out pbNextYear, out pbNextMonth, out pbNextDay, out pbNextHour, out pbNextMinute, out pbNextSecond);
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                    return null;
                }
                // Reached only after every step above succeeded; the returned control is the
                // camera model's own instance.
                camera.AxLandeRix.play();
                ElviVex.Log.Info("End ElviVexApiWrapper.ReplayVideo(...). beginTime = " + beginTime.ToString());
            }
            catch (Exception e)
            {
                ElviVex.WriteToLog(e);
                return null;
            }
            return camera.AxLandeRix;
        }

        /// <summary>
        /// Always runs TestLogin, while ReplayVideo logs in only when the server is not yet
        /// connected. Returns null when login fails or when a step throws, which is logged.
        /// </summary>
        public AxLandeRixCtrl PlayLiveVideo(IntPtr videoPictureBoxHandle, CameraModel camera)
        {
            try
            {
                ElviVex.Log.Info("Start ElviVexAPIWrapper.PlayLiveVideo(...).");
                var resultCode = TestLogin(camera.Server);
                if (resultCode != ResultCode.ResultCode_Success)
                {
                    ElviVex.Log.Info("End ElviVexAPIWrapper.PlayLiveVideo(...).");
                    return null;
                }
                SetControl(camera.AxLandeRix, videoPictureBoxHandle);
                camera.AxLandeRix.clear();
                camera.AxLandeRix.setCredentials(camera.Server.UserName, camera.Server.Password);
                // Live setup uses setLayout, addServer and addCamera in place of the streaming
                // source and time range used for replay.
                camera.AxLandeRix.setLayout(0);
                // Convert.ToInt16 throws OverflowException for a port above 32767, e.g. "40000",
                // which the catch logs before returning null.
                camera.AxLandeRix.addServer(camera.Server.HostOrIP, Convert.ToInt16(camera.Server.DataPort), Convert.ToInt16(camera.Server.CommandPort));
                // The label is built from the device id, e.g. DeviceId "12" gives "Camera 12"; the
                // same id must also parse as an int.
                camera.AxLandeRix.addCamera(camera.Server.HostOrIP, int.Parse(camera.DeviceId), "Camera " + camera.DeviceId, 0, 0);
                camera.AxLandeRix.play();
                ElviVex.Log.Info("End ElviVexAPIWrapper.PlayLiveVideo(...).");
            }
            catch (Exception e)
            {
                ElviVex.WriteToLog(e);
                return null;
            }
            return camera.AxLandeRix;
        }

        public void CreateVideoClip(CameraModel camera)
        {
        }
    }
}
