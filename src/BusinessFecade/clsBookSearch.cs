/*
 * Runs read-only queries over the book's text. SearchData matches up to five terms against either
 * topic headings or page text and returns the matching page numbers. SelectOnePage returns the
 * text pieces of a single page. Search terms and the page number are set through the properties
 * before the call. Both methods also take a connection and store it in the inherited
 * ObjclsConnection field, replacing the one given to the constructor. Results come back as
 * DataTables from the inherited SelectTable helper.
 */
using System;

using System.Data;

using FatawaeRazaviya.BusinessFecade.Classes;

namespace FatawaeRazaviya.BusinessFecade
{
    public class clsBookSearch : clsBase
    {
        private Int32 ContentTextId;
        private Int32 ContentPageNo;
        private Int32 ContentBab;
        private String ContentTopicId;
        private String ContentTopicText;
        private String ContentTextDesc;
        private String ContentBookPageNo;
        private String ContentTextType;
        private String searchText;
        private String searchText1;
        private String searchText2;
        private String searchText3;
        private String searchText4;

        public clsBookSearch(clsConnection Obj)
        {
            ObjclsConnection = Obj;
        }

        /// <summary>
        /// When Topic is true the search runs over topic headings; when it is false it runs over
        /// the page text. All five pSearchText properties must be non-null, because each one's
        /// Length is read. At least one must be non-empty, because the trailing trim assumes a term
        /// was appended.
        /// </summary>
        public DataTable SearchData(clsConnection Obj,Boolean Topic)
        {
            ObjclsConnection = Obj;
            String sql="";
            DataTable dt = null;
            if (Topic)
            {
                // Topic mode joins the topic-text rows to their topics on the topic id. Each
                // matching heading yields its page number, book page number and heading text.
                sql = " Select  ctt." + clsTables.CONTENTTEXT_PAGENO + ", ctt." + clsTables.CONTENTTOPICTEXT_BOOKPAGENO + ", ct." + clsTables.CONTENTTOPIC_TEXT + " From " + 
                clsTables.CONTENTTOPICTEXT + " ctt, " + clsTables.CONTENTTOPIC + " ct  Where ct." +
                clsTables.CONTENTTOPIC_ID + " = ctt." + clsTables.CONTENTTOPIC_ID + " And (";
                if (pSearchText.Length > 0)
                {
                    // Each non-empty term adds one Like '%term%' test followed by Or. The tests
                    // are alternatives, so a row matches if any term appears anywhere in the
                    // heading.
                    sql = sql + " ct." + clsTables.CONTENTTOPIC_TEXT + " Like '%" + SqlText(pSearchText) + "%' Or";
                }
                if (pSearchText1.Length > 0)
                {
                    sql = sql + " ct." + clsTables.CONTENTTOPIC_TEXT + " Like '%" + SqlText(pSearchText1) + "%' Or";
                }
                if (pSearchText2.Length > 0)
                {
                    sql = sql + " ct." + clsTables.CONTENTTOPIC_TEXT + " Like '%" + SqlText(pSearchText2) + "%' Or";
                }
                if (pSearchText3.Length > 0)
                {
                    sql = sql + " ct." + clsTables.CONTENTTOPIC_TEXT + " Like '%" + SqlText(pSearchText3) + "%' Or";
                }
                if (pSearchText4.Length > 0)
                {
                    sql = sql + " ct." + clsTables.CONTENTTOPIC_TEXT + " Like '%" + SqlText(pSearchText4) + "%' Or";
                }
                // Cuts off the two characters of the last Or. For terms a and b, the clause "Like
                // '%a%' Or ct.X Like '%b%' Or" ends as "Like '%b%' " before the closing
                // parenthesis is added. With no term at all, the cut would instead fall on the "
                // (" after And.
                sql = sql.Substring(0, sql.Length - 2);
                sql = sql + ") Order By ctt." + clsTables.CONTENTTEXT_PAGENO;
            }
            else
            {
                // Text mode joins page text to topic-text rows on the page number. Grouping by
                // page and taking First of the description and book page number gives one row per
                // matching page, even when several pieces on that page match.
                sql = " Select  First(cte." + clsTables.CONTENTTEXT_DESC + ") as " + clsTables.CONTENTTEXT_DESC + ", cte." + clsTables.CONTENTTEXT_PAGENO +
                ", First(ctt." + clsTables.CONTENTTOPICTEXT_BOOKPAGENO + ") as " + clsTables.CONTENTTOPICTEXT_BOOKPAGENO + " From " +
                clsTables.CONTENTTEXT + " cte, " + clsTables.CONTENTTOPICTEXT + " ctt  Where cte." + clsTables.CONTENTTEXT_PAGENO +
                " = ctt." + clsTables.CONTENTTEXT_PAGENO + " And (";
                if (pSearchText.Length > 0)
                {
                    sql = sql + " cte." + clsTables.CONTENTTEXT_DESC + " Like '%" + SqlText(pSearchText) + "%' Or";
                }
                if (pSearchText1.Length > 0)
                {
                    sql = sql + " cte." + clsTables.CONTENTTEXT_DESC + " Like '%" + SqlText(pSearchText1) + "%' Or";
                }
                if (pSearchText2.Length > 0)
                {
                    sql = sql + " cte." + clsTables.CONTENTTEXT_DESC + " Like '%" + SqlText(pSearchText2) + "%' Or";
                }
                if (pSearchText3.Length > 0)
                {
                    sql = sql + " cte." + clsTables.CONTENTTEXT_DESC + " Like '%" + SqlText(pSearchText3) + "%' Or";
                }
                if (pSearchText4.Length > 0)
                {
                    sql = sql + " cte." + clsTables.CONTENTTEXT_DESC + " Like '%" + SqlText(pSearchText4) + "%' Or";
                }
                // Same trim of the last Or as in topic mode.
                sql = sql.Substring(0, sql.Length - 2);
                sql = sql + ") Group By cte." + clsTables.CONTENTTEXT_PAGENO + " Order By cte." + clsTables.CONTENTTEXT_PAGENO;
            }

            try
            {
                dt=SelectTable(sql, "ContentTextSearch");
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }

        public DataTable SelectOnePage(clsConnection Obj, Boolean Topic)
        {
            ObjclsConnection = Obj;
            DataTable dt=null;
            // The page number is an Int32, so it is concatenated without quotes. Ordering by text
            // id returns the pieces of the page in their stored sequence.
            String sql=" Select "+clsTables.CONTENTTEXT_DESC+", "+clsTables.CONTENTTEXT_Type+" From "+clsTables.CONTENTTEXT+" Where "+clsTables.CONTENTTEXT_PAGENO+" = "+pContentPageNo+" Order By "+clsTables.CONTENTTEXT_ID;

            try
            {
                dt = SelectTable(sql, "ContentTextSearchPage");
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }

        private static String SqlText(String value)
        {
            // Doubles single quotes so a term such as it's stays inside its quoted Like pattern.
            return value == null ? null : value.Replace("'", "''");
        }


        #region "Propertys"
        public Int32 pContentTextId
        {
            get { return ContentTextId; }
            set { ContentTextId = value; }
        }
        public Int32 pContentPageNo
        {
            get { return ContentPageNo; }
            set { ContentPageNo = value; }
        }
        public Int32 pContentBab
        {
            get { return ContentBab; }
            set { ContentBab = value; }
        }
        public String pContentTopicId
        {
            get { return ContentTopicId; }
            set { ContentTopicId = value; }
        }
        public String pContentTopicText
        {
            get { return ContentTopicText; }
            set { ContentTopicText = value; }
        }
        public String pContentTextDesc
        {
            get { return ContentTextDesc; }
            set { ContentTextDesc = value; }
        }
        public String pContentBookPageNo
        {
            get { return ContentBookPageNo; }
            set { ContentBookPageNo = value; }
        }
        public String pContentTextType
        {
            get { return ContentTextType; }
            set { ContentTextType = value; }
        }
        /// <summary>
        /// pSearchText through pSearchText4 are the five terms that SearchData joins with Or. An
        /// empty string leaves that slot out of the query.
        /// </summary>
        public String pSearchText
        { 
            get { return searchText; } 
            set { searchText = value; } 
        }
        public String pSearchText1
        {
            get { return searchText1; }
            set { searchText1 = value; }
        }
        public String pSearchText2
        {
            get { return searchText2; }
            set { searchText2 = value; }
        }
        public String pSearchText3
        {
            get { return searchText3; }
            set { searchText3 = value; }
        }
        public String pSearchText4
        {
            get { return searchText4; }
            set { searchText4 = value; }
        }
        #endregion

    }
}
