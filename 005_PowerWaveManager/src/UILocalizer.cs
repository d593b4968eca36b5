namespace PowerWaveManager {
    using NLog;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Contains methods for sizing user interface elements.
    /// </summary>
    public static class UILocalizer {
        /// <summary>
        /// Logger for this class
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Compute the size of the flyover tool tip based on its contents.
        /// </summary>
        /// <returns>the new tool tip size</returns>
        public static System.Drawing.Size
        AdjustFlyoverHelpSize(string tooltip, string header, System.Drawing.Font font,
                 System.Drawing.Size current_size,
                 System.Drawing.Size maximum_size,
                 System.Drawing.Size minimum_size, bool isBalloon

        ) {
            logger.Debug(string.Format("AdjustFlyoverHelpSize current_size:{0}" +
                " maximum_size:{1}", current_size, maximum_size));
            // these two sizes come from tooltip_h4.png and tooltip_arrow.png and
            // make for the match-up between these boxes and the images on them.
            System.Drawing.Size tooltip_h4_size = new System.Drawing.Size(16, 16);
            System.Drawing.Size tooltip_arrow_size = new System.Drawing.Size(32, 32);
            System.Drawing.Size text_size = System.Drawing.Size.Empty;
            //here we estimate the height and width of the text
            text_size = TextRenderer.MeasureText(tooltip, font);
            System.Drawing.Size header_size = System.Drawing.Size.Empty;
            header_size = TextRenderer.MeasureText(header, font);
            logger.Debug(string.Format("AdjustFlyoverHelpSize tooltipSize:{0}" +
                " headerSize:{1}", text_size, header_size));
            //if the current_size is greater than the maximum width and we
            // can possibly fit the tooltip in the thing, recompute
            // the width based on most enlightened padding and ...
            if (current_size.Width > maximum_size.Width &&
                maximum_size.Width > (tooltip_h4_size.Width + tooltip_arrow_size.Width)) {
                // The wrap width is the maximum less both images, so a 300 maximum gives a 252
                // pixel text column.
                System.Drawing.Size new_size = new System.Drawing.Size(maximum_size.Width -
                (tooltip_h4_size.Width + tooltip_arrow_size.Width), 0);
                // Word breaking against that width can grow the height, so text_size is replaced
                // rather than adjusted.
                text_size = TextRenderer.MeasureText(tooltip, font, new_size,
                TextFormatFlags.WordBreak);
            }

            // The header shares the text column, so the wider of the two sets the width.
            if (text_size.Width < header_size.Width) {
                //adjust for header in case that is longer than current_size.Width
                text_size.Width = header_size.Width;
            }

            // With a 10 pixel header and a 4 pixel text height, the text is raised to 6 so header
            // plus text reaches the 16 pixel top image.
            if (header_size.Height < tooltip_h4_size.Height &&
               text_size.Height < (tooltip_h4_size.Height - header_size.Height)) {
                // adjust minimum height to fit tooltip card graphics to top bar.
                text_size.Height = (tooltip_h4_size.Height - header_size.Height);
            }

            // combine the three blocks of sizing to give us the minimum
            // size we need for the tool tip.
            System.Drawing.Size answer = new System.Drawing.Size(
                tooltip_h4_size.Width + text_size.Width + tooltip_arrow_size.Width,
                header_size.Height + text_size.Height + tooltip_arrow_size.Height);

            logger.Debug(string.Format("AdjustFlyoverHelpSize adjusted tooltip:{0}" +
                " final size:{1}", text_size, answer));

            // Minimum and current sizes other than the maximum width are only logged or unused, so
            // the answer may exceed maximum_size.
            return answer;
        }
    }
}
