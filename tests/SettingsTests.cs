/*
 * Tests that choices saved in the font and colour settings window reach clsParameters and the text
 * of a book already open, and that a stored record is read back into clsParameters. Each test runs
 * on the UI thread through Ui.Run and changes settings either through the settings form or
 * directly through clsBookFontColor. It then checks clsParameters or the formatting of selected
 * text in the viewer. clsParameters is static and shared by every test, so each finally block
 * points DataBaseName at the category database, deletes the saved record and calls SetFontColor
 * again, leaving the next test without a saved record.
 */
using System.Drawing;
using System.Windows.Forms;
using FatawaeRazaviya.BusinessFecade;
using FatawaeRazaviya.BusinessFecade.Classes;
using FatawaeRazaviya.UserInterface;
using Xunit;

namespace BookReader.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Opens the settings window from the main toolbar, then takes the form the tests drive
        /// from frmBookFontColor.GetInstance(null).
        /// </summary>
        private static frmBookFontColor OpenSettings()
        {
            Ui.Toolbar("btnSettings");
            return frmBookFontColor.GetInstance(null);
        }

        private static void Select(RichTextBox box, string text)
        {
            // Selects three characters at the first place where the text occurs, so SelectionColor
            // and SelectionFont report the formatting there; the text must be present in the box.
            box.Select(box.Text.IndexOf(text), 3);
        }

        [Fact]
        public void SavedColoursAndFontsChangeAnOpenBookAtOnceAndHoldAfterARestart()
        {
            Ui.Run(() =>
            {
                try
                {
                    frmBookViewer viewer = Ui.OpenBook("جلد 1");
                    frmBookFontColor settings = OpenSettings();
                    Ui.Find<ComboBox>(settings, "cmbUrduColor").SelectedItem = "Red";
                    Ui.Find<ComboBox>(settings, "cmbArabicFontStyle").SelectedItem = "Bold";
                    Ui.Find<NumericUpDown>(settings, "nudArabicFontSize").Value = 25;
                    Ui.Click(settings, "btnSave");

                    // The Urdu phrase shows the Urdu colour and the Arabic word shows the Arabic
                    // font, though the viewer was opened before the save.
                    Select(viewer.rtxtPanWriter, "نماز کے");
                    Assert.Equal(Color.Red, viewer.rtxtPanWriter.SelectionColor);
                    Select(viewer.rtxtPanWriter, "هذا");
                    Assert.True(viewer.rtxtPanWriter.SelectionFont.Bold);
                    Assert.Equal(25, viewer.rtxtPanWriter.SelectionFont.Size);

                    // A second save leaves the Urdu colour unchosen, which keeps it.
                    settings = OpenSettings();
                    Assert.Equal("Red", Ui.Find<ComboBox>(settings, "cmbUrduColor").Text);
                    Ui.Click(settings, "btnSave");

                    // Putting the default back in memory first means Red can only come from the
                    // stored record when the main window is shown again.
                    clsParameters.UrduColor = clsParameters.DefaultUrduColor;
                    // Yes answers the exit confirmation, so the main window closes and Ui.Main
                    // shows it anew, standing in for a restart.
                    Ui.Answer(DialogResult.Yes);
                    Ui.Toolbar("btnExit");
                    Ui.Main();
                    Assert.Equal(Color.Red, clsParameters.UrduColor);
                    Assert.Equal(FontStyle.Bold, clsParameters.ArabicFont.Style);
                }
                finally
                {
                    // The record is deleted through a connection made after DataBaseName points at
                    // the category database, as the second test does.
                    clsParameters.DataBaseName = clsParameters.DataBaseCategory;
                    new clsBookFontColor(new clsConnection()).DeleteFontColor();
                    Ui.Main().SetFontColor();
                }
            });
        }

        [Fact]
        public void AFontNeedsAllThreePartsAndAnUnknownStyleIsRegular()
        {
            Ui.Run(() =>
            {
                clsParameters.DataBaseName = clsParameters.DataBaseCategory;
                clsBookFontColor saved = new clsBookFontColor(new clsConnection());
                try
                {
                    // The Arabic font has an empty size, so the Arabic font as a whole stays the
                    // default object while the Arabic colour still applies. The Urdu style "Bold,
                    // Italic" is read as Regular, but its size of 20 is kept.
                    saved.pArabicColor = "Red";
                    saved.pArabicFont = "DejaVu Sans";
                    saved.pArabicFontStyle = "Bold";
                    saved.pArabicFontSize = "";
                    saved.pUrduFont = "DejaVu Sans";
                    saved.pUrduFontStyle = "Bold, Italic";
                    saved.pUrduFontSize = "20";
                    saved.pHashiyaFont = "Nur's Font";
                    saved.pHashiyaFontStyle = "Italic";
                    saved.pHashiyaFontSize = "11";
                    // Deleting first leaves only the newly saved record, which Rows[0] reads back
                    // with its apostrophe intact.
                    saved.DeleteFontColor();
                    saved.SaveFontColor();
                    Ui.Main().SetFontColor();

                    Assert.Equal(Color.Red, clsParameters.ArabicColor);
                    Assert.Same(clsParameters.DefaultArabicFont, clsParameters.ArabicFont);
                    Assert.Equal(FontStyle.Regular, clsParameters.UrduFont.Style);
                    Assert.Equal(20, clsParameters.UrduFont.Size);
                    Assert.Equal(clsParameters.DefaultUrduColor, clsParameters.UrduColor);
                    Assert.Equal(FontStyle.Italic, clsParameters.HashiyaFont.Style);
                    Assert.Equal("Nur's Font", saved.SelectFontColor().Rows[0][clsTables.HASHIYA_FONT]);
                }
                finally
                {
                    saved.DeleteFontColor();
                    Ui.Main().SetFontColor();
                }
            });
        }

        [Fact]
        public void TheDefaultsBringBackTheBuiltInLook()
        {
            Ui.Run(() =>
            {
                try
                {
                    frmBookFontColor settings = OpenSettings();
                    // Saving Blue changes HeadingColor at once. Saving again with the default box
                    // checked must bring back DefaultHeadingColor, both in clsParameters and in a
                    // book opened in between.
                    Ui.Find<ComboBox>(settings, "cmbHeadingColor").SelectedItem = "Blue";
                    Ui.Click(settings, "btnSave");
                    Assert.Equal(Color.Blue, clsParameters.HeadingColor);

                    frmBookViewer viewer = Ui.OpenBook("جلد 2");
                    settings = OpenSettings();
                    Ui.Find<CheckBox>(settings, "ckbDefaultFont").Checked = true;
                    Ui.Click(settings, "btnSave");
                    Assert.Equal(clsParameters.DefaultHeadingColor, clsParameters.HeadingColor);
                    Select(viewer.rtxtPanWriter, "نماز کا");
                    Assert.Equal(clsParameters.DefaultHeadingColor, viewer.rtxtPanWriter.SelectionColor);
                }
                finally
                {
                    clsParameters.DataBaseName = clsParameters.DataBaseCategory;
                    new clsBookFontColor(new clsConnection()).DeleteFontColor();
                    Ui.Main().SetFontColor();
                }
            });
        }
    }
}
