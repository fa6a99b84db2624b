/*
 * Holds a preset id for the go-to-preset action and builds its XML: a gotopreset root holding one
 * presetid element.
 */
using System.Xml.Linq;

namespace SellaRen.Actions
{
    /// <summary>
    /// The go-to-preset action: sends the camera to a preset.
    /// </summary>
    public class GotoPresetAction
    {
        public const string XML_ROOT = "gotopreset";
        public const string XML_PRESET_ID = "presetid";

        public GotoPresetAction(int presetId)
        {
            PresetId = presetId;
        }

        public int PresetId { get; private set; }

        /// <summary>
        /// This method is static and uses only its argument, so it never reads PresetId; the caller
        /// supplies the id.
        /// </summary>
        public static XDocument GeneratePresetActionXml(int presetId)
        {
            return new XDocument(new XDeclaration("1.0", "utf-8", "yes"),
                                 new XElement(XML_ROOT, new XElement(XML_PRESET_ID, presetId)));
        }
    }
}
