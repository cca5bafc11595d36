/*
 * Reads every topic row from the content-topic table in ascending topic id order, through the
 * inherited SelectTable helper and the connection given to the constructor.
 */
using System;

using System.Data;

using FatawaeRazaviya.BusinessFecade.Classes;

namespace FatawaeRazaviya.BusinessFecade
{
    public class clsBookTopics : clsBase
    {
        private String ContentTopicId;
        private String ContentTopicText;

        /// <summary>
        /// Stores the connection in the inherited ObjclsConnection field, where the query helper
        /// uses it.
        /// </summary>
        public clsBookTopics(clsConnection Obj)
        {
            ObjclsConnection = Obj;
        }
        public DataTable SelectData()
        {
            DataTable dt = null;
            String sql = "Select * From " + clsTables.CONTENTTOPIC + " Order By " + clsTables.CONTENTTOPIC_ID + " asc";
            try
            {
                dt = SelectTable(sql, "ContentTopic");
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }

        #region "Propertys"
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
        #endregion
    }
}
