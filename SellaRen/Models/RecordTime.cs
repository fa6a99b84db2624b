using System;
using System.Xml.Linq;

namespace SellaRen.Models
{
    /// <summary>
    /// A camera's pre or post record time in seconds, stored in the camera XML under its element
    /// name.
    /// </summary>
    public class RecordTime
    {
        public RecordTime(string elementName)
        {
        }

        /// <summary>
        /// Reads the element from the camera XML; a missing element leaves 0, a malformed value
        /// throws from Convert.
        /// </summary>
        public RecordTime(XElement cameraXml, string elementName)
            : this(elementName)
        {
            XElement element = cameraXml.Element(elementName);
            if (element != null)
            {
                Value = Convert.ToInt32(element.Value);
            }
        }

        public int Value { get; set; }

        /// <summary>
        /// XElement writes its content through ToString, so the element holds the value.
        /// </summary>
        public override string ToString()
        {
            return Value.ToString();
        }
    }
}
