using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using FatawaeRazaviya.UserInterface;

namespace FatawaeRazaviya.BusinessFecade.Classes
{
    /// <summary>
    /// Values shared by every window: paths, the open books, the search terms and the fonts and
    /// colours of each kind of text. getObject returns the one instance for the shared methods.
    /// </summary>
    public class clsParameters
    {
        private static clsParameters ObjclsParameters;

        #region Paths
        /// <summary>
        /// clsConnection joins these three with no separator, so each part ends with its own "/".
        /// </summary>
        public static string ApplicationPath = Application.StartupPath + "/";
        public static string DataBasePath = "DataBase/";
        public static string DataBaseName;
        public static string DataBaseCategory = "Category.mdb";
        /// <summary>
        /// Holds 1 once the 64-bit database engine is installed.
        /// </summary>
        public static string ACE_FILE_PATH = "DataBase/Ace.txt";
        #endregion

        /// <summary>
        /// The last page read of each open book, keyed by KeyPageNo plus the book's file name.
        /// </summary>
        public static Hashtable BookTable = new Hashtable();
        public static string KeyPageNo = "PageNo";

        /// <summary>
        /// The Window-menu entries, keyed by their names, and the number of entries.
        /// </summary>
        public static Hashtable BookMenuItems = new Hashtable();
        public static int mItBookCount = 0;

        public static string[] searchText;
        public static Boolean searchTopic = true;

        public static Boolean EnginFromMenu = false;

        public static string Calrinia7 = "Calrinia7";

        #region Fonts and Colours
        public static string DefaultFontName = "Attari Font";
        public static string NafeesWebNaskh = "Nafees Web Naskh";

        public static Color DefaultArabicColor = Color.DarkGreen;
        public static Color DefaultUrduColor = Color.Black;
        public static Color DefaultTakhreejColor = Color.Blue;
        public static Color DefaultHashiyaColor = Color.DimGray;
        public static Color DefaultHeadingColor = Color.Maroon;
        public static Color DefaultQuraanColor = Color.DarkRed;

        public static Font DefaultArabicFont = new Font(NafeesWebNaskh, 18);
        public static Font DefaultUrduFont = new Font(DefaultFontName, 16);
        public static Font DefaultTakhreejFont = new Font(DefaultFontName, 12);
        public static Font DefaultHashiyaFont = new Font(DefaultFontName, 12);
        public static Font DefaultHeadingFont = new Font(DefaultFontName, 18, FontStyle.Bold);
        public static Font DefaultQuraanFont = new Font(NafeesWebNaskh, 20);

        public static Color ArabicColor = DefaultArabicColor;
        public static Color UrduColor = DefaultUrduColor;
        public static Color TakhreejColor = DefaultTakhreejColor;
        public static Color HashiyaColor = DefaultHashiyaColor;
        public static Color HeadingColor = DefaultHeadingColor;
        public static Color QuraanColor = DefaultQuraanColor;

        public static Font ArabicFont = DefaultArabicFont;
        public static Font UrduFont = DefaultUrduFont;
        public static Font TakhreejFont = DefaultTakhreejFont;
        public static Font HashiyaFont = DefaultHashiyaFont;
        public static Font HeadingFont = DefaultHeadingFont;
        public static Font QuraanFont = DefaultQuraanFont;
        #endregion

        private clsParameters()
        {
        }

        public static clsParameters getObject()
        {
            if (ObjclsParameters == null)
            {
                ObjclsParameters = new clsParameters();
            }
            return ObjclsParameters;
        }

        /// <summary>
        /// Opens the book at pageNo in its own viewer. A book that is already open is brought
        /// forward at that page instead of being opened twice.
        /// </summary>
        public void ShowfrmBookViewer(string title, string bookShortName, int pageNo)
        {
            try
            {
                foreach (Form xForm in frmMDI.GetInstance().MdiChildren)
                {
                    if (xForm.Name.Equals("frmBookViewer") && ((frmBookViewer)xForm).BookShortName.Equals(bookShortName))
                    {
                        ((frmBookViewer)xForm).ShowPage(pageNo, null);
                        frmMDI.GetInstance().ShowMDIChildForm(xForm);
                        return;
                    }
                }
                DataBaseName = bookShortName;
                frmMDI.GetInstance().ShowMDIChildForm(new frmBookViewer(title, bookShortName, pageNo, new clsConnection()));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Writes each row's text as its own paragraph, in the colour and font of its type. A row
        /// of any other type keeps the box's own font and colour.
        /// </summary>
        public void FillTextArea(DataTable dt, RichTextBox rtxt)
        {
            rtxt.Clear();
            foreach (DataRow dr in dt.Rows)
            {
                Font font = rtxt.Font;
                Color color = rtxt.ForeColor;
                switch (dr[clsTables.CONTENTTEXT_Type].ToString())
                {
                    case "1": font = ArabicFont; color = ArabicColor; break;
                    case "2": font = UrduFont; color = UrduColor; break;
                    case "3": font = TakhreejFont; color = TakhreejColor; break;
                    case "4": font = HashiyaFont; color = HashiyaColor; break;
                    case "5": font = HeadingFont; color = HeadingColor; break;
                    case "6": font = QuraanFont; color = QuraanColor; break;
                }
                string text = dr[clsTables.CONTENTTEXT_DESC].ToString();
                int start = rtxt.TextLength;
                rtxt.AppendText(text + "\n");
                rtxt.Select(start, text.Length);
                rtxt.SelectionFont = font;
                rtxt.SelectionColor = color;
            }
            rtxt.Select(0, 0);
        }

        /// <summary>
        /// The form in which a marker such as Calrinia7 is stored in the text type column.
        /// </summary>
        public string EncodeString(string value)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(value));
        }
    }
}
