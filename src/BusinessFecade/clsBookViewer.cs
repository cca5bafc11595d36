/*
 * Builds SQL text and runs it through the inherited SelectTable to fetch page content for a book
 * viewer, using the connection given to the constructor. Callers set pContentTopicId or
 * pContentPageNo before calling SelectOneData. A topic id selects that topic's rows directly.
 * Otherwise the page number is first resolved to the lowest topic id on that page.
 * SelectMinMaxPageNo and SelectSecurityData run fixed queries that read none of the properties.
 */
using System;
using FatawaeRazaviya.BusinessFecade.Classes;
using System.Data;

namespace FatawaeRazaviya.BusinessFecade
{
    public class clsBookViewer : clsBase
    {
        private int ContentTextId;
        private int ContentPageNo;
        private string ContentTopicId;
        private string ContentTextDesc;
        
        public clsBookViewer(clsConnection Obj)
        {
            // Assigns the connection to the inherited ObjclsConnection field, which this class
            // never sets anywhere else.
            ObjclsConnection = Obj;
        }
       
        /// <summary>
        /// Builds a WHERE fragment first and then wraps it in a query joining CONTENTTOPICTEXT and
        /// CONTENTTEXT on page number, ordered by text id. For example, with pContentTopicId null
        /// and pContentPageNo 12, the lowest topic id on page 12 is looked up. If that gives 'T5',
        /// all rows of topic T5 are returned, whatever their page. If no topic is found, only page
        /// 12 is returned.
        /// </summary>
        public DataTable SelectOneData()
        {
            DataTable Obj = null;
            string strSelectText = "";
            
            if (pContentTopicId != null)
            {
                // Doubling each single quote keeps the id inside the SQL string literal.
                strSelectText = " ctt." + clsTables.CONTENTTOPIC_ID + " = '"
                    + pContentTopicId.Replace("'", "''") + "'";
            }
            else
            {
                strSelectText = " Select Top 1 " + clsTables.CONTENTTOPIC_ID + " From "
                + clsTables.CONTENTTOPICTEXT + " Where " + clsTables.CONTENTTEXT_PAGENO
                + " = " + pContentPageNo + " Order By " + clsTables.CONTENTTOPIC_ID;
                
                Obj = SelectTable(strSelectText,"ContentText");
                
                // An empty result or a NULL topic id falls back to filtering by page number alone.
                if (Obj.Rows.Count == 0 || Obj.Rows[0][clsTables.CONTENTTOPIC_ID] == System.DBNull.Value)
                {
                    strSelectText = " ctt." + clsTables.CONTENTTEXT_PAGENO + " = "
                        + pContentPageNo;
                }
                else
                {
                    strSelectText = " ctt." + clsTables.CONTENTTOPIC_ID + " = '"
                        + Obj.Rows[0][clsTables.CONTENTTOPIC_ID].ToString() + "'";
                }
            }
            // Here we do if our page no conain a topic then get topic

            strSelectText = " Select ctt." + clsTables.CONTENTTOPIC_ID + ", ctt."
                + clsTables.CONTENTTOPICTEXT_BOOKPAGENO + ", ct."
                + clsTables.CONTENTTEXT_ID + ", ct." 
                + clsTables.CONTENTTEXT_DESC + ", ct."
                + clsTables.CONTENTTEXT_PAGENO + ", ct." 
                + clsTables.CONTENTTEXT_Type + " From " + clsTables.CONTENTTOPICTEXT
                + " ctt, " + clsTables.CONTENTTEXT + " ct  Where ct." + clsTables.CONTENTTEXT_PAGENO
                + " = ctt." + clsTables.CONTENTTEXT_PAGENO + " And " + strSelectText
                + " Order By ct." + clsTables.CONTENTTEXT_ID;
           try
           {
               // Overwrites the table from the topic lookup, so only the joined rows are returned.
               Obj = SelectTable( strSelectText, "ContentText");
           }
           catch (Exception ex)
           {
               throw ex;
           }
           return Obj;
        }
       
        /// <summary>
        /// Returns one row with columns minPage and maxPage over every row of CONTENTTOPICTEXT.
        /// </summary>
        public DataTable SelectMinMaxPageNo()
        {
            string strSelect;
            DataTable returnObj;

            strSelect = " Select Min(" 
                + clsTables.CONTENTTEXT_PAGENO 
                + ") As minPage, Max("
                + clsTables.CONTENTTEXT_PAGENO 
                + ") As maxPage From " 
                + clsTables.CONTENTTOPICTEXT;
            try
            {
                returnObj = SelectTable(strSelect,"ContentText");
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return returnObj;
        }

        /// <summary>
        /// Returns the desc of rows whose type equals EncodeString(Calrinia7).
        /// </summary>
        public DataTable SelectSecurityData()
        {
            string strSelect;
            DataTable returnObj;

            // The compared type value is computed at run time by clsParameters.EncodeString, and
            // only the desc column is selected.
            strSelect = " Select " + clsTables.CONTENTTEXT_DESC + " From " + clsTables.CONTENTTEXT
                + " Where " + clsTables.CONTENTTEXT_Type + " = '"
                + clsParameters.getObject().EncodeString(clsParameters.Calrinia7) + "'";
            try
            {
                returnObj = SelectTable(strSelect, "ContentText");
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return returnObj;
        }

        #region Properties
        public int pContentTextId
        {
            get { return ContentTextId; }
            set { ContentTextId = value; }
        }

        public int pContentPageNo
        {
            get { return ContentPageNo; }
            set { ContentPageNo = value; }
        }

        /// <summary>
        /// Null makes SelectOneData take the page-number path instead of the topic-id path.
        /// </summary>
        public string pContentTopicId
        {
            get { return ContentTopicId; }
            set { ContentTopicId = value; }
        }
        
        public string pContentTextDesc
        {
            get { return ContentTextDesc; }
            set { ContentTextDesc = value; }
        }
        #endregion
    }
}
