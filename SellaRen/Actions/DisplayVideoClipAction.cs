/*
 * Holds the retrieval time for the display-video-clip action and writes it as an XML document
 * whose root holds one retrievaltime element.
 */
using System;
using System.Xml;
using System.Xml.Linq;

namespace SellaRen.Actions
{
    /// <summary>
    /// The display-video-clip action: shows the video recorded at a UTC time.
    /// </summary>
    public class DisplayVideoClipAction
    {
        public const string XML_ROOT = "displayvideoclip";
        public const string XML_RETRIEVAL_TIME = "retrievaltime";

        public DisplayVideoClipAction(DateTime retrievalTime)
        {
            // SpecifyKind only relabels the value and does not convert it: 14:00 Local stays
            // 14:00, now marked Utc, so ToXml writes 14:00Z with no offset shift.
            RetrievalTime = DateTime.SpecifyKind(retrievalTime, DateTimeKind.Utc);
        }

        public DateTime RetrievalTime { get; private set; }

        public XDocument ToXml()
        {
            return new XDocument(new XDeclaration("1.0", "utf-8", "yes"),
                                 new XElement(XML_ROOT,
                                              new XElement(XML_RETRIEVAL_TIME, XmlConvert.ToString(RetrievalTime, XmlDateTimeSerializationMode.Utc))));
        }
    }
}
