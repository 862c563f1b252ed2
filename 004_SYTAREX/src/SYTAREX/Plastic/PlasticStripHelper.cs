/*
 * Returns a new 9-point font for Unicode text, trying Segoe UI, Arial Unicode MS, then Tahoma in
 * order.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SYTAREX.Plastic
{
    /// <summary>
    /// เลือก Font ที่รองรับ Unicode (เช่น ภาษาไทย)
    /// </summary>
    internal static class PlasticStripHelper
    {
        public static Font CreateUnicodeFont()
        {
            // 1. ลอง Segoe UI
            Font segoeUI = new Font("Segoe UI", 9f);
            // Font substitutes another family when the named one isn't installed, so Name shows
            // whether the requested family was really found.
            if (segoeUI.Name == "Segoe UI") return segoeUI;
            // 2. ถ้าไม่มี ใช้ Arial Unicode MS (มักมี Thai glyphs)
            Font arialUnicode = new Font("Arial Unicode MS", 9f);
            if (arialUnicode.Name == "Arial Unicode MS") return arialUnicode;
            // 3. fallback สุดท้ายให้ Tahoma
            return new Font("Tahoma", 9f);
        }
    }
}
