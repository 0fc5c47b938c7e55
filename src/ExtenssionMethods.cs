/*
 * Adds a string extension parsing HTML color text, such as "#FF8800" or "Red", into a Color.
 */
using System.Windows.Forms;
using System.Drawing;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    internal static class ExtenssionMethods
    {
        public static Color FromHex(this string hex)
        {
            return ColorTranslator.FromHtml(hex);
        }
    }
}
