/*
 * Reads all authors, ordered by ascending author id, into a DataTable named Author through the
 * base class's SelectTable.
 */
using System;
using System.Linq;
using FatawaeRazaviya.BusinessFecade.Classes;
using System.Data;
using System.Data.OleDb;

namespace FatawaeRazaviya.BusinessFecade
{
    public class clsBookAuthors : clsBase
    {
        /// <summary>
        /// These fields back the properties below; SelectData neither reads nor fills them.
        /// </summary>
        private Int32 AuthorId;
        private string AuthorName;
        private string AuthorDescription;

        public clsBookAuthors()
        {

        }

        #region functions
        public DataTable SelectData()
        {
            DataTable dt = null;

            // Names come from clsTables, so the query follows any change there; the query has no ?
            // markers, so SelectTable gets no values.
            string sql = "Select * from " + clsTables.AUTHER + " Order By " + clsTables.AUTHER_ID + " asc";


            try
            {
                dt = SelectTable(sql, "Author");
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        #endregion functions

        #region Properties
        public Int32 pAuthorId { get { return AuthorId; } set { AuthorId = value; } }
        public string pAuthorName { get { return AuthorName; } set { AuthorName = value; } }
        public string pAuthorDescription { get { return AuthorDescription; } set { AuthorDescription = value; } }
        #endregion Properties
    }
}
