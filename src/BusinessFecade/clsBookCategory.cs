using System;
using System.Data;
using System.Windows.Forms;

using FatawaeRazaviya.BusinessFecade;
using FatawaeRazaviya.BusinessFecade.Classes;

namespace FatawaeRazaviya.BusinessFecade
{
    /// <summary>
    /// Reads book categories through the connection held by clsBase.
    /// </summary>
    public class clsBookCategory : clsBase
    {
        #region Data_Members

        private int CategoryId;
        private string CategoryName;
        private string CategoryDescription;

        #endregion

        public clsBookCategory (clsConnection Obj)
        {
            this.ObjclsConnection = Obj;
        }

        /// <summary>
        /// Selects the book categories from the database ordered by category name
        /// and returns the data in a data table 
        /// </summary>
        /// <returns> DataTable </returns>
        public DataTable SelectCategory()
        {
            DataTable Categories = null;  // Used to return the books categories

            // Ascending by category name, so callers get the categories in alphabetical order.
            string selectCategoryQuery = "Select * from " + clsTables.CATEGORY + " Order By " + clsTables.CATEGORY_NAME + " asc";
                        
            // Failures are not shown here; they propagate to the caller.
            try
            {
                //Get a dataTable containg categories
                Categories= SelectTable( selectCategoryQuery, "Category" );                
            }
            catch (Exception ex)
            {
                // Pass on to User Interface Layer
                throw ex;
            }

            // Returns whatever SelectTable produced; this method does not fill the category fields
            // below.
            return Categories;
        }

        #region Properities

        // Category ID
        public int pCategoryId
        {
            get { return this.CategoryId; }
            set { this.CategoryId = value; }
        }

        // Category Title
        public string pCategoryName
        {
            get { return this.CategoryName; }
            set { this.CategoryName = value; }
        }

        // Category Description
        public string pCategoryDescription
        {
            get { return this.CategoryDescription; }
            set { this.CategoryDescription = value; }
        }

        #endregion
    }
}
