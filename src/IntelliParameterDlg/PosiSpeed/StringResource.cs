/*
 * Keeps one shared StringResource that wraps a StringTable, and builds it when the static field
 * m_OwnInstance is initialized. Callers reach that object through Instance or GetInstance, which
 * return the same reference. Through it they look up text by GXW3StringID, read the ANSI code page
 * of the table's culture, and apply the table's font name to a control.
 */
using Mileria.GXW3.Resource.StringTable.Managed;
using System.Globalization;
using System.Windows.Forms;
using System;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg.PosiSpeed
{
    public class StringResource
    {
        #region WŜv
        /// <summary>
        /// Instance of StringResource Class for Single Classes
        /// </summary>
        public static StringResource Instance
        {
            get
            {
                return m_OwnInstance;
            }
        }
        #endregion
        #region J
        private StringTable m_StringTable;
        #endregion
        #region vCx[g
        /// <summary>
        /// Constructor
        /// </summary>
        private StringResource()
        {
            m_StringTable = StringTable.CreateStringTable<StringResource>(this);
        }

        /// <summary>
        /// \b_StringResourcẽCt[Ŗ߂³Cȗ\񏊗L삪ȂB
        /// </summary>
        /// <return>ʂĎ擾CX^X</return>
        public static StringResource GetInstance()
        {
            // Returns the same object as the Instance property, so either way of getting the
            // object can be used.
            return m_OwnInstance;
        }

        /// <summary>
        /// StringIDŎ擾A񂷂
        /// </summary>
        /// <param name="StringID">f[^p[G[f[^</param>
        /// <returns>GXW3.STRING.ini̕񂷂</returns>
        public string GetString(GXW3StringID StringID)
        {
            return m_StringTable.GetString(StringID);
        }

        /// <summary>
        /// 擾R[hy[W
        /// </summary>
        /// <returns>:akŋ</returns>
        public int GetCodePage()
        {
            // GetCulture must return a culture name that CultureInfo accepts, or this constructor
            // throws instead of returning a code page.
            CultureInfo culture = new CultureInfo(m_StringTable.GetCulture());

            return culture.TextInfo.ANSICodePage;
        }

        /// <summary>
        /// t@Cɋ`ꂽtHg𐧌R{glp[hCȂɐݒ肷
        /// </summary>
        /// <param name="topControl">AvP[VgbvEBho[ΏۂƂR</param>
        public void ChangeFontInControl(Control topControl)
        {
            FontSizeAdjustment.ChangeFontName(topControl, m_StringTable.GetFontName());
            // String.Equals compares ordinally, so only the exact names "ko-KR" and "zh-TW" switch
            // to the fixed size; "ko-kr" would keep the size it already had.
            if(String.Equals("ko-KR", m_StringTable.GetCulture()) ||
               String.Equals("zh-TW", m_StringTable.GetCulture()))
            {
                int font_size = 8;
                // Builds a new Font that keeps the name set just above, plus the style, GDI
                // charset and vertical flag, and changes only the size, to 8 points.
                topControl.Font = new System.Drawing.Font(topControl.Font.Name, font_size,
                                                          topControl.Font.Style, System.Drawing.GraphicsUnit.Point, topControl.Font.GdiCharSet,
                                                          topControl.Font.GdiVerticalFont);
            }
        }
        #endregion

        #region Single Class Indentifier
        /// <summary>
        /// Own instance for Single Class 
        /// </summary>
        private static StringResource m_OwnInstance = new StringResource();
        #endregion
    }
}
