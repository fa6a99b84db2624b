// Stand-in for the vendor's recording server, which cannot be had here: it answers the stand-ins of
// the native video control from a description file (server.xml in the application folder, or the file
// named by the LANVEREX_SERVER_XML environment variable) and keeps each camera's PTZ state.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace AxLanveRex
{
    public class RecordingServer
    {
        public const string SettingVariable = "LANVEREX_SERVER_XML";

        private static RecordingServer _current;

        /// <summary>
        /// The server the stand-ins answer from; loaded from the setting on first use.
        /// </summary>
        public static RecordingServer Current
        {
            get
            {
                if (_current == null)
                {
                    string path = Environment.GetEnvironmentVariable(SettingVariable);
                    if (string.IsNullOrEmpty(path))
                    {
                        path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "server.xml");
                    }
                    _current = Load(path);
                }
                return _current;
            }
        }

        /// <summary>
        /// Reads a description file and makes it the server the stand-ins answer from.
        /// </summary>
        public static RecordingServer Load(string path)
        {
            XElement root = XElement.Load(path);
            XElement account = root.Element("account");
            _current = new RecordingServer
            {
                Host = (string)root.Attribute("host"),
                DataPort = (int)root.Attribute("dataport"),
                CommandPort = (int)root.Attribute("commandport"),
                User = (string)account.Attribute("user"),
                Password = (string)account.Attribute("password"),
                Cameras = root.Elements("camera").Select(camera => new Camera
                {
                    Id = (string)camera.Attribute("id"),
                    Name = (string)camera.Attribute("name"),
                    Description = (string)camera.Attribute("description"),
                    IsPtz = (bool)camera.Attribute("ptz"),
                    Presets = camera.Elements("preset").ToDictionary(p => (int)p.Attribute("id"), p => p.Value),
                    Recorded = camera.Elements("recorded").Select(r => new[] { (int)r.Attribute("from"), (int)r.Attribute("to") }).ToList()
                }).ToList()
            };
            return _current;
        }

        public string Host { get; private set; }
        public int DataPort { get; private set; }
        public int CommandPort { get; private set; }
        public string User { get; private set; }
        public string Password { get; private set; }
        public List<Camera> Cameras { get; private set; }

        public bool IsHost(string host)
        {
            return string.Equals(host, Host, StringComparison.OrdinalIgnoreCase);
        }

        public bool Accepts(string user, string password)
        {
            return user == User && password == Password;
        }

        /// <summary>
        /// The described camera with this id on this host, or null.
        /// </summary>
        public Camera Find(string host, int cameraId)
        {
            return IsHost(host) ? Cameras.FirstOrDefault(camera => camera.Id == cameraId.ToString()) : null;
        }

        public class Camera
        {
            public string Id { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
            public bool IsPtz { get; set; }
            public Dictionary<int, string> Presets { get; set; }
            public List<int[]> Recorded { get; set; }

            /// <summary>
            /// The PTZ command the camera is carrying out, or null when it stands still.
            /// </summary>
            public string Move { get; set; }

            /// <summary>
            /// The label of the preset the camera was last sent to, or null once it has moved.
            /// </summary>
            public string Preset { get; set; }

            /// <summary>
            /// The part of [begin, end] that was recorded, or null when nothing was.
            /// </summary>
            public DateTime[] RecordedPart(DateTime begin, DateTime end)
            {
                DateTime now = DateTime.Now;
                var spans = Recorded.Select(r => new[] { now.AddSeconds(r[0]), now.AddSeconds(r[1]) })
                                    .Where(s => s[0] < end && s[1] > begin).ToList();
                if (spans.Count == 0)
                {
                    return null;
                }
                DateTime first = spans.Min(s => s[0]);
                DateTime last = spans.Max(s => s[1]);
                return new[] { first > begin ? first : begin, last < end ? last : end };
            }
        }
    }
}
