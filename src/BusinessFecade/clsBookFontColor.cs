/*
 * Holds one set of display settings: a color, font, style and size for each of six text kinds,
 * plus two flags. It reads, clears and writes them in the font-color table through query helpers
 * inherited from clsBase. The connection passed to the constructor is kept in the inherited
 * ObjclsConnection field. SaveFontColor turns the current property values into a single positional
 * INSERT, so the order of its values must match the table's column order. The color setters ignore
 * the value -1 and keep whatever color was set before.
 */
using System;

using System.Data;


using System.Windows.Forms;

using FatawaeRazaviya.BusinessFecade.Classes;


namespace FatawaeRazaviya.BusinessFecade
{
    public class clsBookFontColor : clsBase
    {
        private Boolean DefaultFont;

        private Boolean HeadingCentreAlign;

        private String ArabicColor;
        private String ArabicFont;
        private String ArabicFontStyle;
        private String ArabicFontSize;

        private String UrduColor;
        private String UrduFont;
        private String UrduFontStyle;
        private String UrduFontSize;

        private String TakhreejColor;
        private String TakhreejFont;
        private String TakhreejFontStyle;
        private String TakhreejFontSize;

        private String HashiyaColor;
        private String HashiyaFont;
        private String HashiyaFontStyle;
        private String HashiyaFontSize;

        private String HeadingColor;
        private String HeadingFont;
        private String HeadingFontStyle;
        private String HeadingFontSize;

        private String QuraanColor;
        private String QuraanFont;
        private String QuraanFontStyle;
        private String QuraanFontSize;

        /// <summary>
        /// The helpers use this connection as given, and this class never opens or closes it
        /// itself.
        /// </summary>
        public clsBookFontColor(clsConnection Obj)
        {
            ObjclsConnection = Obj;
        }

        public DataTable SelectFontColor()
        {
            // Reads every row of the table, with no filter and no order.
            String sql = "Select * From " + clsTables.FONT_COLOR;
            try
            {
                return SelectTable(sql, "FontColor");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public int DeleteFontColor()
        {
            // Removes every row, since there is no Where clause. The returned count is whatever
            // ExecuteQuery reports.
            String sql = "Delete From " + clsTables.FONT_COLOR;
            try
            {
                return ExecuteQuery(sql);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public int SaveFontColor()
        {
            
            // No column list is given, so the 25 values fill the columns in table order. The
            // default-font flag comes first, then color, font, style and size for Arabic, Urdu,
            // Takhreej, Hashiya, Heading and Quraan in turn. The Boolean is concatenated unquoted
            // and becomes the text True or False. Every string passes through SqlText and is
            // wrapped in single quotes. A null string concatenates as nothing, so it is stored as
            // ''.
            string sql="Insert Into "+clsTables.FONT_COLOR+" Values ("+
                pDefaultFont+",'"+
                SqlText(pArabicColor)+"','"+
                SqlText(pArabicFont)+"','"+
                SqlText(pArabicFontStyle)+"','"+
                SqlText(pArabicFontSize)+"','"+
                SqlText(pUrduColor)+"','"+
                SqlText(pUrduFont)+"','"+
                SqlText(pUrduFontStyle)+"','"+
                SqlText(pUrduFontSize)+"','"+
                SqlText(pTakhreejColor)+"','"+
                SqlText(pTakhreejFont)+"','"+
                SqlText(pTakhreejFontStyle)+"','"+
                SqlText(pTakhreejFontSize)+"','"+
                SqlText(pHashiyaColor)+"','"+
                SqlText(pHashiyaFont)+"','"+
                SqlText(pHashiyaFontStyle)+"','"+
                SqlText(pHashiyaFontSize)+"','"+
                SqlText(pHeadingColor)+"','"+
                SqlText(pHeadingFont)+"','"+
                SqlText(pHeadingFontStyle)+"','"+
                SqlText(pHeadingFontSize)+"','"+
                SqlText(pQuraanColor)+"','"+
                SqlText(pQuraanFont)+"','"+
                SqlText(pQuraanFontStyle)+"','"+
                SqlText(pQuraanFontSize)+"')";

            try
            {
                return ExecuteQuery(sql);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private static String SqlText(String value)
        {
            // Doubles each single quote so the value fits inside a quoted SQL literal: it's
            // becomes it''s. Null is passed through as null.
            return value == null ? null : value.Replace("'", "''");
        }

        #region "Propertys"

        public Boolean pDefaultFont
        {
            get { return DefaultFont; }
            set { DefaultFont = value; }
        }

        public String pArabicColor
        {
            get { return ArabicColor; }
            // A value of -1 is skipped and the earlier color stays. Any other value, including an
            // empty string, replaces it. The value must not be null, since Equals is called on it.
            set { if (!value.Equals("-1")) { ArabicColor = value; } }
        }

        public String pArabicFont
        {
            get { return ArabicFont;}
            set { ArabicFont = value; }
        }

        public String pArabicFontStyle
        {
            get { return ArabicFontStyle;}
            set { ArabicFontStyle = value; }
        }

        public String pArabicFontSize
        {
            get { return ArabicFontSize; }
            set { ArabicFontSize = value; }
        }

        public String pUrduColor
        {
            get { return UrduColor; }
            // Same rule as pArabicColor: -1 keeps the earlier color, and null must not be passed.
            set { if (!value.Equals("-1")) { UrduColor = value; } }
        }

        public String pUrduFont
        {
            get { return UrduFont;}
            set { UrduFont = value; }
        }

        public String pUrduFontStyle
        {
            get { return UrduFontStyle; }
            set { UrduFontStyle = value; }
        }

        public String pUrduFontSize
        {
            get { return UrduFontSize; }
            set { UrduFontSize = value; }
        }

        public String pTakhreejColor
        {
            get { return TakhreejColor; }
            // Same -1 rule as pArabicColor.
            set { if (!value.Equals("-1")) { TakhreejColor = value; } }
        }

        public String pTakhreejFont
        {
            get { return TakhreejFont;}
            set { TakhreejFont = value; }
        }

        public String pTakhreejFontStyle
        {
            get { return TakhreejFontStyle;}
            set { TakhreejFontStyle = value; }
        }

        public String pTakhreejFontSize
        {
            get { return TakhreejFontSize; }
            set { TakhreejFontSize = value; }
        }
         public String pHashiyaColor
        {
            get { return HashiyaColor; }
            // Same -1 rule as pArabicColor.
            set { if (!value.Equals("-1")) { HashiyaColor = value; } }
        }

        public String pHashiyaFont
        {
            get { return HashiyaFont;}
            set { HashiyaFont = value; }
        }

        public String pHashiyaFontStyle
        {
            get { return HashiyaFontStyle; }
            set { HashiyaFontStyle = value; }
        }

        public String pHashiyaFontSize
        {
            get { return HashiyaFontSize; }
            set { HashiyaFontSize = value; }
        }

         public String pHeadingColor
        {
            get { return HeadingColor; }
            // Same -1 rule as pArabicColor.
            set { if (!value.Equals("-1")) { HeadingColor = value; } }
        }

        public String pHeadingFont
        {
            get { return HeadingFont;}
            set { HeadingFont = value; }
        }

        public String pHeadingFontStyle
        {
            get { return HeadingFontStyle;}
            set { HeadingFontStyle = value; }
        }

        public String pHeadingFontSize
        {
            get { return HeadingFontSize; }
            set { HeadingFontSize = value; }
        }
        
		public Boolean pHeadingCentreAlign
		{
			get { return HeadingCentreAlign;}
			set { HeadingCentreAlign = value; }
		}

        public String pQuraanColor
        {
            get { return QuraanColor; }
            // Same -1 rule as pArabicColor.
            set { if (!value.Equals("-1")) { QuraanColor = value; } }
        }

        public String pQuraanFont
        {
            get { return QuraanFont; }
            set { QuraanFont = value; }
        }

        public String pQuraanFontStyle
        {
            get { return QuraanFontStyle; }
            set { QuraanFontStyle = value; }
        }

        public String pQuraanFontSize
        {
            get { return QuraanFontSize; }
            set { QuraanFontSize = value; }
        }


        #endregion


    }
}
