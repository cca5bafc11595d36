/*
 * Holds the database table and column names, plus font-setting keys, that other classes join into
 * SQL text. Each table name is followed by its own column names, so queries follow the schema by
 * referring to these fields rather than to literals.
 */
namespace FatawaeRazaviya.BusinessFecade.Classes
{
    public class clsTables
    {
        /// <summary>
        /// Private so the class is only used through its static fields.
        /// </summary>
        private clsTables()
        {
        }

        public static string ACE = "Ace";
        public static string ACE_ID = "id";
        public static string ACE_IS_SHOWN = "is_shown";


        /// <summary>
        /// Values go into SQL as written, as in the author query, so each must stay a valid table
        /// or column name in the database.
        /// </summary>
        public static string BOOK = "a25";
        public static string BOOK_ID = "a251";
        public static string BOOK_NAME = "a252";
        public static string BOOK_DESC = "a253";
        public static string BOOK_FILE_NAME = "a254";

        public static string AUTHER = "m26";
        public static string AUTHER_ID = "m261";
        public static string AUTHER_NAME = "m262";
        public static string AUTHER_DESC = "m263";

        //category
        public static string CATEGORY = "q30";
        public static string CATEGORY_ID = "q301";
        public static string CATEGORY_NAME = "q302";
        public static string CATEGORY_DESC = "q303";


        /// <summary>
        /// FONT_COLOR holds the same value as QURAAN_FONT_STYLE, so code that looks a setting up by
        /// value cannot tell the two apart.
        /// </summary>
        public static string FONT_COLOR = "63";
        public static string DEFAULT_FONT = "00";



        /// <summary>
        /// Each text kind below uses a two-character key: the first character picks the kind (1
        /// Arabic, 2 Urdu, 3 Takhreej, 4 Hashiya, 5 Heading, 6 Quraan) and the second picks the
        /// setting (1 color, 2 font, 3 style, 4 size).
        /// </summary>
        public static string ARABIC_COLOR = "11";
        public static string ARABIC_FONT = "12";
        public static string ARABIC_FONT_STYLE = "13";
        public static string ARABIC_FONT_SIZE = "14";

        public static string URDU_COLOR = "21";
        public static string URDU_FONT = "22";
        public static string URDU_FONT_STYLE = "23";
        public static string URDU_FONT_SIZE = "24";

        public static string TAKHREEJ_COLOR = "31";
        public static string TAKHREEJ_FONT = "32";
        public static string TAKHREEJ_FONT_STYLE = "33";
        public static string TAKHREEJ_FONT_SIZE = "34";

        public static string HASHIYA_COLOR = "41";
        public static string HASHIYA_FONT = "42";
        public static string HASHIYA_FONT_STYLE = "43";
        public static string HASHIYA_FONT_SIZE = "44";

        public static string HEADING_CENTRE_ALIGN = "Centre";
        public static string HEADING_COLOR = "51";
        public static string HEADING_FONT = "52";
        public static string HEADING_FONT_STYLE = "53";
        public static string HEADING_FONT_SIZE = "54";

        public static string QURAAN_COLOR = "61";
        public static string QURAAN_FONT = "62";
        public static string QURAAN_FONT_STYLE = "63";
        public static string QURAAN_FONT_SIZE = "64";

        public static string CONTENTTEXT = "bi19";
        public static string CONTENTTEXT_ID = "bi191";
        public static string CONTENTTEXT_DESC = "bi192";
        public static string CONTENTTEXT_PAGENO = "bi193";
        public static string CONTENTTEXT_Type = "bi194";

        public static string CONTENTTOPIC = "mi72";
        public static string CONTENTTOPIC_ID = "mi721";
        public static string CONTENTTOPIC_TEXT = "mi722";
        /// <summary>
        /// A separate table from CONTENTTOPIC, with its own column prefix.
        /// </summary>
        public static string CONTENTTOPICTEXT = "si92";
        public static string CONTENTTOPICTEXT_BAB = "si921";
        public static string CONTENTTOPICTEXT_BOOKPAGENO = "si922";
    }
}
