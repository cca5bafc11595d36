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
        private static frmBookFontColor OpenSettings()
        {
            Ui.Toolbar("btnSettings");
            return frmBookFontColor.GetInstance(null);
        }

        private static void Select(RichTextBox box, string text)
        {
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

                    Select(viewer.rtxtPanWriter, "نماز کے");
                    Assert.Equal(Color.Red, viewer.rtxtPanWriter.SelectionColor);
                    Select(viewer.rtxtPanWriter, "هذا");
                    Assert.True(viewer.rtxtPanWriter.SelectionFont.Bold);
                    Assert.Equal(25, viewer.rtxtPanWriter.SelectionFont.Size);

                    // A second save leaves the Urdu colour unchosen, which keeps it.
                    settings = OpenSettings();
                    Assert.Equal("Red", Ui.Find<ComboBox>(settings, "cmbUrduColor").Text);
                    Ui.Click(settings, "btnSave");

                    clsParameters.UrduColor = clsParameters.DefaultUrduColor;
                    Ui.Answer(DialogResult.Yes);
                    Ui.Toolbar("btnExit");
                    Ui.Main();
                    Assert.Equal(Color.Red, clsParameters.UrduColor);
                    Assert.Equal(FontStyle.Bold, clsParameters.ArabicFont.Style);
                }
                finally
                {
                    clsParameters.DataBaseName = clsParameters.DataBaseCategory;
                    new clsBookFontColor(new clsConnection()).DeleteFontColor();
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
