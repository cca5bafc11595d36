using System;
using System.Data;
using FatawaeRazaviya.BusinessFecade.Classes;

namespace FatawaeRazaviya.BusinessFecade
{
    /// <summary>
    /// Reads the books, with their categories and authors, through the connection given by the
    /// caller.
    /// </summary>
    public class clsBook : clsBase
    {
        private int CategoryId;

        public clsBook(clsConnection Obj)
        {
            ObjclsConnection = Obj;
        }

        /// <summary>
        /// Returns one row per book with its category and author columns, grouped by category
        /// and then by author, as the book tree is filled.
        /// </summary>
        public DataTable SelectAuthorsBooks()
        {
            string sql = "Select c." + clsTables.CATEGORY_ID + ", c." + clsTables.CATEGORY_NAME + ", c." + clsTables.CATEGORY_DESC
                + ", m." + clsTables.AUTHER_ID + ", m." + clsTables.AUTHER_NAME + ", m." + clsTables.AUTHER_DESC
                + ", b." + clsTables.BOOK_ID + ", b." + clsTables.BOOK_NAME + ", b." + clsTables.BOOK_DESC + ", b." + clsTables.BOOK_FILE_NAME
                + " From " + clsTables.CATEGORY + " c, " + clsTables.AUTHER + " m, " + clsTables.BOOK + " b"
                + " Where c." + clsTables.CATEGORY_ID + " = b." + clsTables.CATEGORY_ID + " And m." + clsTables.AUTHER_ID + " = b." + clsTables.AUTHER_ID
                + " Order By c." + clsTables.CATEGORY_NAME + ", c." + clsTables.CATEGORY_ID + ", m." + clsTables.AUTHER_NAME + ", m." + clsTables.AUTHER_ID + ", b." + clsTables.BOOK_ID;
            return SelectTable(sql, "AuthorsBooks");
        }

        /// <summary>
        /// Returns the books of category pCategoryId in book id order.
        /// </summary>
        public DataTable SelectBooks()
        {
            string sql = "Select " + clsTables.BOOK_ID + ", " + clsTables.BOOK_NAME + ", " + clsTables.BOOK_DESC + ", " + clsTables.BOOK_FILE_NAME
                + " From " + clsTables.BOOK + " Where " + clsTables.CATEGORY_ID + " = ? Order By " + clsTables.BOOK_ID;
            return SelectTable(sql, "Books", pCategoryId);
        }

        #region Properties
        public int pCategoryId
        {
            get { return CategoryId; }
            set { CategoryId = value; }
        }
        #endregion
    }
}
