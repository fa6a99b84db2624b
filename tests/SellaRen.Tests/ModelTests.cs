/*
 * Checks the XML round trips of the models: each one is written to XML, edited element by element
 * and parsed back. The tests pin down which fields equality compares, which defaults fill missing
 * elements, and how bad input is reported, by a false result, a null out value or an exception.
 * CameraConfigViewModel is checked the same way through GetDeviceConfig.
 */
using System;
using System.Xml;
using System.Xml.Linq;
using SellaRen.Actions;
using SellaRen.Models;
using SellaRen.UI.ViewModels;
using Xunit;

namespace SellaRen.Tests
{
    public class ModelTests
    {
        [Fact]
        public void CameraConfigurationEditsRecordTimesAndSavesThem()
        {
            CameraModel camera = StandInServer.Camera("2");
            camera.Name = "Parking";
            // uint.MaxValue is the logical id that the view model shows as "Not Set".
            camera.LogicalId = uint.MaxValue;
            var viewModel = new CameraConfigViewModel(camera.ToXmlDocument(), false);
            Assert.Equal("Parking", viewModel.CameraName);
            Assert.Equal("2", viewModel.CameraUniqueId);
            Assert.Equal("Not Set", viewModel.CameraLogicalId);
            Assert.True(viewModel.IsPTZEnabled);
            Assert.Equal("Parking", viewModel.VideoControlViewModel.CameraModel.Name);

            // 5.9 is saved as 5, so the fraction is dropped rather than rounded.
            viewModel.PreRecordTime = 5.9m;
            viewModel.PostRecordTime = 30;
            bool refreshNeed;
            CameraModel saved = CameraModel.Parse(viewModel.GetDeviceConfig(out refreshNeed));
            Assert.Equal(5, saved.PreRecordTime.Value);
            Assert.Equal(30, saved.PostRecordTime.Value);
            Assert.Equal("localhost", saved.Server.HostOrIP);
        }

        [Fact]
        public void DisplayVideoClipActionSavesUtcAndShowsLocalTime()
        {
            var utc = new DateTime(2026, 3, 3, 14, 5, 9);
            var action = new DisplayVideoClipAction(utc);
            // The time passed in has no kind and is read as UTC, so its local form is shifted by
            // the local offset.
            Assert.Equal(DateTime.SpecifyKind(utc, DateTimeKind.Utc).ToLocalTime(), action.RetrievalTime.ToLocalTime());
            // The saved value keeps the UTC reading and ends with Z.
            Assert.Equal("2026-03-03T14:05:09Z", action.ToXml().Root.Element(DisplayVideoClipAction.XML_RETRIEVAL_TIME).Value);
        }

        [Fact]
        public void ServersAreParsedValidatedAndComparedWithoutCredentials()
        {
            XElement xml = StandInServer.Server().ToXmlElement();
            // A leading zero is dropped on parsing, so "04010" reads back as "4010".
            xml.Element(ServerModel.XML_DATAPORT).Value = "04010";
            ServerModel parsed = ServerModel.Parse(xml);
            Assert.Equal("4010", parsed.DataPort);
            Assert.Equal(TimeZoneInfo.Local, parsed.ServerTimeZone);

            ServerModel other = StandInServer.Server("other");
            other.UserName = "someone";
            // A different user name still compares equal, but a different command port does not.
            Assert.True(ServerModel.Equals(parsed, other));
            other.CommandPort = "4012";
            Assert.False(ServerModel.Equals(parsed, other));

            string message;
            // 70000 is above 65535, so validation fails and fills the message.
            xml.Element(ServerModel.XML_COMMANDPORT).Value = "70000";
            Assert.False(ServerModel.Validate(xml, out message));
            Assert.NotEmpty(message);
            xml.Element(ServerModel.XML_COMMANDPORT).Value = "4011";
            xml.Element(ServerModel.XML_PASSWORD).Remove();
            // Without a password, TryParse returns false and sets the out value to null instead of
            // throwing.
            Assert.False(ServerModel.TryParse(xml, out parsed, out message));
            Assert.Null(parsed);
            // Validate rejects a null element by throwing, not by returning false.
            Assert.Throws<ArgumentNullException>(() => ServerModel.Validate(null, out message));
        }

        [Fact]
        public void CamerasAreParsedComparedAndClonedByDeviceAndServer()
        {
            CameraModel camera = StandInServer.Camera("1");
            camera.PreRecordTime.Value = 7;
            camera.IsInTrialMode = true;
            XDocument xml = camera.ToXmlDocument();

            CameraModel clone = camera.Clone();
            Assert.True(clone.IsInTrialMode);
            Assert.Equal(7, clone.PreRecordTime.Value);
            // The clone copies the trial flag and the pre-record time, and it has a RecordEventId
            // of -1.
            Assert.Equal(-1, clone.RecordEventId);

            clone.Name = "Renamed";
            clone.IsPtzEnabled = false;
            // A changed name and PTZ flag still compare equal, a changed device id does not, and a
            // null document is not equal.
            Assert.True(CameraModel.Equals(xml, clone.ToXmlDocument()));
            clone.DeviceId = "2";
            Assert.False(CameraModel.Equals(xml, clone.ToXmlDocument()));
            Assert.False(CameraModel.Equals(xml, null));

            xml.Root.Element(CameraModel.XML_ISPTZ).Remove();
            xml.Root.Element(CameraModel.XML_RECORD_EVENTID).Remove();
            xml.Root.Element(CameraModel.XML_POST_RECORD_TIME).Remove();
            // Missing elements take defaults: PTZ off, record event id -1 and post-record time 0.
            CameraModel defaults = CameraModel.Parse(xml);
            Assert.False(defaults.IsPtzEnabled);
            Assert.Equal(-1, defaults.RecordEventId);
            Assert.Equal(0, defaults.PostRecordTime.Value);

            xml.Root.Element(CameraModel.XML_PRE_RECORD_TIME).Value = "soon";
            CameraModel failed;
            Assert.False(CameraModel.TryParse(xml, out failed));
            Assert.Null(failed);
            string message;
            // Unlike the TryParse call, CameraModel.Validate lets a non-numeric pre-record time
            // surface as a FormatException.
            Assert.Throws<FormatException>(() => CameraModel.Validate(xml.Root, out message));
        }

        [Fact]
        public void ReplayOffsetsFallBackToNowAndKeepTheirLabel()
        {
            CameraModel camera = StandInServer.Camera("1");
            // An element without a seconds attribute reads as offset 0 with the label "Now", and
            // its text is ignored.
            var notAnOffset = new ReplayOffset(new XElement("search", "x"), camera);
            Assert.Equal(0, notAnOffset.Offset);
            Assert.Equal("Now", notAnOffset.Label);

            // An unreadable seconds value also falls back to 0, but the element's text becomes the
            // label.
            var unreadable = new ReplayOffset(XElement.Parse("<offset seconds=\"soon\">Soon</offset>"), camera);
            Assert.Equal(0, unreadable.Offset);
            Assert.Equal("Soon", unreadable.Label);
            Assert.Same(camera, ReplayOffset.Enumerate(camera)[0].Camera);
        }
    }
}
