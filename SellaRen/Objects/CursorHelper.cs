using System.IO;
using System.Windows.Forms;

namespace SellaRen.Objects
{
    public static class CursorHelper
    {
        /// <summary>
        /// A cursor from the bytes of a .cur file.
        /// </summary>
        public static Cursor Load(byte[] cursorFile)
        {
            using (var stream = new MemoryStream(cursorFile))
            {
                return new Cursor(stream);
            }
        }
    }
}
