/*
 * Checks ErrorLookupClass.GetHTML and the error lookup form. The first argument picks how the code
 * text is read: true for a hexadecimal event code, false for a decimal robot code. A found code
 * gives HTML with the event's name, description and solution; a code that does not parse throws,
 * and one that parses but has no text gives an empty string. The form is driven through its lookup
 * handler.
 */
using System.Windows.Forms;
using PowerWaveManager.BusinessLogic;
using Xunit;

namespace PowerWaveManager.DiagnosticScreens.Tests
{
    /// <summary>The error lookup screen (nodeErrorLookup): a code looked up to its text.</summary>
    public class ErrorLookupTests
    {
        [Fact]
        public void AnEventCodeIsLookedUpToItsNameDescriptionAndSolution()
        {
            // With true, "18" is read as hexadecimal, so this is event 0x18.
            string html = new ErrorLookupClass().GetHTML(true, "18");

            Assert.Contains("Automatic mapping failed", html);
            Assert.Contains("could not be mapped into groups", html);
            Assert.Contains("Check the group switches", html);
        }

        [Fact]
        public void ARobotCodeIsDecimalAndNamesTheSameEvent()
        {
            // Robot code 24 in decimal is 0x18, so the same event comes back with 18 in its
            // heading.
            string html = new ErrorLookupClass().GetHTML(false, "24");

            Assert.Contains("Automatic mapping failed", html);
            Assert.Contains(" 18</h2>", html);
        }

        [Fact]
        public void ACodeThatIsNoNumberOrHasNoTextIsNotFound()
        {
            Assert.Throws<System.FormatException>(() => new ErrorLookupClass().GetHTML(true, "X9"));
            // "7FF" parses as hexadecimal 2047, but that code has no text, so the result is empty
            // rather than an exception.
            Assert.Equal(string.Empty, new ErrorLookupClass().GetHTML(true, "7FF"));

            // The screen logs the error and shows its not-found text; the code stays selected for the next one.
            var form = Screen.Open(new ErrorLookupForm());
            form.txtCode.Text = "X9";
            form.btnLookup_Click(form.btnLookup, System.EventArgs.Empty);
            // Both characters of "X9" are selected.
            Assert.Equal(2, form.txtCode.SelectionLength);
            form.Close();
        }

        [Fact]
        public void EventFiveTwentySixOffersItsDecoderGuideUntilAnotherCodeIsLookedUp()
        {
            var form = Screen.Open(new ErrorLookupForm());
            var rows = Screen.Field<TableLayoutPanel>(form, "tableLayoutPanelMain");

            form.txtCode.Text = "526";
            form.btnLookup_Click(form.btnLookup, System.EventArgs.Empty);
            form.btnLookup_Click(form.btnLookup, System.EventArgs.Empty);
            // Two lookups of 526 still give 4 rows, so the decoder guide row is added once and not
            // once per lookup.
            Assert.Equal(4, rows.RowCount);
            Assert.Equal("Decoder Guide", rows.GetControlFromPosition(0, 3).Text);

            form.txtCode.Text = "18";
            form.btnLookup_Click(form.btnLookup, System.EventArgs.Empty);
            // Looking up another code removes the guide row, which brings the count back to 3.
            Assert.Equal(3, rows.RowCount);
            form.Close();
        }
    }
}
