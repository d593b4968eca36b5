/*
 * Shows an error or notice to the user, first replacing two known exception texts: a connection
 * timeout becomes a reconnect instruction, and a configuration failure gets a .NET Framework 3.5
 * hint appended. When details text is present, a modal ErrorForm is built with the product name,
 * message and details, and a bitmap taken from the matching system icon. Otherwise a standard
 * message box is shown with the equivalent MessageBoxIcon.
 */
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace PowerWaveManager
{
    public class UserMessage
    {
        private static readonly string socketExceptionMessage = "A connection attempt failed because the connected party did not properly respond after a period of time, or established connection failed because connected host has failed to respond";
        private static readonly string dotNet35NotInstalled = "Configuration system failed to initialize";
        public static void Display(string error, string details, FormStartPosition location, Icon icon = null)
        {
            // The comparison is exact and case-sensitive, so any variation in the incoming text
            // skips the replacement.
            if (error == socketExceptionMessage)
            {
                error = "The connection has been lost and any unsaved information will be lost. Please reconnect to the welder and try again.";
            }
            if (error == dotNet35NotInstalled)
            {
                StringBuilder errorBuilder = new StringBuilder();
                // The original text is kept and the hint follows after a blank line.
                errorBuilder.Append(error);
                errorBuilder.Append("\r\n\r\nIf you are running Windows 10, please make sure .NET Framework 3.5 is enabled.");
                error = errorBuilder.ToString();
            }

            // Null or empty details fall through to the plain message box branch.
            if ((!string.IsNullOrEmpty(details)))
            {
                // This is declared outside the try so the finally block can dispose the bitmap
                // even if building or showing the form throws.
                Image noticeImage = null;
                try
                {

                    // A null icon, or one matching none of the SystemIcons entries by Equals,
                    // leaves noticeImage null, and that null is passed on to SetErrorImage.
                    if (!(icon == null))
                    {
                        if (icon.Equals(SystemIcons.Error)) { noticeImage = SystemIcons.Error.ToBitmap(); }
                        else if (icon.Equals(SystemIcons.Exclamation)) { noticeImage = SystemIcons.Exclamation.ToBitmap(); }
                        else if (icon.Equals(SystemIcons.Information)) { noticeImage = SystemIcons.Information.ToBitmap(); }
                        else if (icon.Equals(SystemIcons.Question)) { noticeImage = SystemIcons.Question.ToBitmap(); }
                        else if (icon.Equals(SystemIcons.Warning)) { noticeImage = SystemIcons.Warning.ToBitmap(); }
                        else if (icon.Equals(SystemIcons.Hand)) { noticeImage = SystemIcons.Hand.ToBitmap(); }
                    }

                    using (ErrorForm noticeForm = new ErrorForm(Application.ProductName, error, details))
                    {
                        noticeForm.StartPosition = FormStartPosition.CenterScreen;
                        noticeForm.BringToFront();
                        noticeForm.TopMost = true;
                        noticeForm.ShowInTaskbar = true;
                        noticeForm.ShowDetails(false);
                        noticeForm.SetErrorImage(noticeImage);
                        // This blocks until the form closes; the using then disposes the form
                        // before the finally disposes the bitmap.
                        noticeForm.ShowDialog();
                    }

                }
                finally
                {
                    noticeImage?.Dispose();
                }
            }
            else
            {
                {
                    MessageBoxIcon tempIcon;
                    // This follows the same order of icon checks as the bitmap selection above,
                    // and falls back to None so the box shows no icon.
                    if (icon == null)
                    {
                        tempIcon = MessageBoxIcon.None;
                    }
                    else if (icon.Equals(SystemIcons.Error))
                    {
                        tempIcon = MessageBoxIcon.Error;
                    }
                    else if (icon.Equals(SystemIcons.Exclamation))
                    {
                        tempIcon = MessageBoxIcon.Exclamation;
                    }
                    else if (icon.Equals(SystemIcons.Information))
                    {
                        tempIcon = MessageBoxIcon.Information;
                    }
                    else if (icon.Equals(SystemIcons.Question))
                    {
                        tempIcon = MessageBoxIcon.Question;
                    }
                    else if (icon.Equals(SystemIcons.Warning))
                    {
                        tempIcon = MessageBoxIcon.Warning;
                    }
                    else if (icon.Equals(SystemIcons.Hand))
                    {
                        tempIcon = MessageBoxIcon.Hand;
                    }
                    else
                    {
                        tempIcon = MessageBoxIcon.None;
                    }

                    // The title is the product name, and OK is the only button.
                    MessageBox.Show(error, Application.ProductName, MessageBoxButtons.OK, tempIcon);
                }
            }
        }
    }
}
