/*
 * Draws a line chart with two numeric axes, dashed grid lines with formatted tick labels, axis
 * titles and a 3D border. OnPaint first recomputes the plot rectangle (chartArea) and cached text
 * sizes through UpdateChartArea, but only when updateChartArea is set by a resize or by a title,
 * font or border-style change. It then runs DrawChart, which maps data values into chartArea
 * pixels with GetTransformedXCoord and GetTransformedYCoord. DrawChart paints the grid, axes
 * through zero, one polyline per series and vertical divider lines at the X values of
 * EndOfDataMarkers. ChartPen wraps a Pen so the designer can edit it, and ChartDataSeries holds
 * one series' points and pen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using System.Runtime.Serialization;


namespace PowerWaveManager.CustomControls
{
    public class ChartControl : UserControl
    {
        /// <summary>
        /// Pixel margins between the control edge, the axis titles, the tick labels and the plot
        /// rectangle. UpdateChartArea and the label placement in DrawChart both add these up, so
        /// changing one moves both the chart edges and the text.
        /// </summary>
        const int BottomPadding = 4;
        const int LeftPadding = 6;
        const int TopPadding = 10;
        const int RightPadding = 16;

        const int TitleToLabelPadding = 4;
        const int LabelToChartPadding = 4;

        const int TickLength = 2;


        /// <summary>
        /// Plot rectangle in control pixels, rebuilt by UpdateChartArea. Every coordinate
        /// transform, grid line, mouse proportion and the clip region in DrawChart read it, so it
        /// must be current before drawing.
        /// </summary>
        Rectangle chartArea;
        /// <summary>
        /// Title and label sizes cached from the last UpdateChartArea. DrawChart reuses
        /// leftTextSize and bottomTextSize to place the titles, so they only refresh when the
        /// layout is recomputed.
        /// </summary>
        SizeF bottomTextSize;
        SizeF leftTextSize;
        SizeF labelTextSize;

        private IContainer components;

        /// <summary>
        /// Starts true so the first paint measures text and lays out chartArea before anything is
        /// drawn.
        /// </summary>
        bool updateChartArea = true;
        bool antiAliasing = false;
        bool showVerticalGridLines = true;
        bool showHorizontalGridLines = true;
        bool showChartBorder = true;

        /// <summary>
        /// When true, end-of-data dividers are drawn after the series lines and so lie on top of
        /// them; when false they are drawn first and the lines can cross them.
        /// </summary>
        bool dividerOverlayOverride = false;
        /// <summary>
        /// A negative value means the divider width is taken from the widest visible, non-empty
        /// series pen; zero or more is used as the width directly.
        /// </summary>
        int dividerWidthOverride = -1;


        ChartPen verticalGridPen;
        ChartPen horizontalGridPen;
        ChartPen chartBorderPen;
        ChartPen chartDividerPen;
        ChartPen chartEraserPen;


        Color backgroundColorTop = Color.Black;
        Color backgroundColorBottom = Color.Black;

        Font titleFont;
        Font labelFont;

        Color titleColor = Color.White;
        Color labelColor = Color.White;

        Border3DStyle b3dstyle = Border3DStyle.Sunken;

        double bottomMin = 0;
        double bottomMax = 100;

        string bottomTitle = "Bottom Axis";
        /// <summary>
        /// Upper bound on the number of grid steps across the bottom range; DrawChart grows the
        /// tick increment by powers of ten until the step count is at or below this.
        /// </summary>
        double bottomTicksDesired = 10;
        string bottomLabelFormat = "0.#";

        double leftMin = 0;
        double leftMax = 100;

        string leftTitle = "Left Axis";
        double leftTicksDesired = 5;
        /// <summary>
        /// Pixel width of the column reserved for left tick labels; labels are right-aligned
        /// against its right edge and chartArea.X includes it.
        /// </summary>
        int leftLabelWidth = 32;
        string leftLabelFormat = "0.#";

        public ChartControl()
        {
            InitializeComponent();

            chartArea = new Rectangle();

            // Both lists start empty, not null; DrawChart returns right after drawing the axes if
            // Series is set to null.
            Series = new List<ChartDataSeries>();
            EndOfDataMarkers = new List<ChartDataSeries>();

            verticalGridPen = new ChartPen(Color.Gray);
            verticalGridPen.Pen.DashStyle = DashStyle.Dash;

            horizontalGridPen = new ChartPen(Color.Gray);
            horizontalGridPen.Pen.DashStyle = DashStyle.Dash;

            chartBorderPen = new ChartPen(Color.Silver);

            chartDividerPen = new ChartPen(Color.Gold);
            // leave chartEraserPen as black, same as background of chart area

            chartEraserPen = new ChartPen(Color.Black);

            titleFont = new Font("Tahoma", 8F);
            labelFont = new Font("Tahoma", 8F);

            // Double buffering plus AllPaintingInWmPaint makes the control paint everything in
            // OnPaint into an off-screen buffer, which suits DrawChart repainting the whole
            // control each time.
            DoubleBuffered = true;
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

        }





        /// <summary>
        /// Each visible series with at least two points is drawn as one polyline. Each visible
        /// series with at least one point also counts toward the automatic divider width.
        /// </summary>
        public List<ChartDataSeries> Series { get; set; }

        /// <summary>
        /// Only the X of each point is used: every point becomes a vertical divider across the plot
        /// at that bottom-axis value.
        /// </summary>
        public List<ChartDataSeries> EndOfDataMarkers { get; set; }



        public bool AntiAliasing
        {
            get
            {
                return antiAliasing;
            }
            set
            {
                antiAliasing = value;

                Invalidate();
            }
        }


        public bool ShowVerticalGridLines
        {
            get
            {
                return showVerticalGridLines;
            }
            set
            {
                showVerticalGridLines = value;

                Invalidate();
            }
        }

        public bool ShowHorizontalGridLines
        {
            get
            {
                return showHorizontalGridLines;
            }
            set
            {
                showHorizontalGridLines = value;

                Invalidate();
            }
        }

        public bool ShowChartBorder
        {
            get
            {
                return showChartBorder;
            }
            set
            {
                showChartBorder = value;

                Invalidate();
            }
        }


        public ChartPen VerticalGridPen
        {
            get
            {
                return verticalGridPen;
            }
            set
            {
                verticalGridPen = value;

                Invalidate();
            }
        }

        public ChartPen HorizontalGridPen
        {
            get
            {
                return horizontalGridPen;
            }
            set
            {
                horizontalGridPen = value;

                Invalidate();
            }
        }

        public ChartPen ChartBorderPen
        {
            get
            {
                return chartBorderPen;
            }
            set
            {
                chartBorderPen = value;

                Invalidate();
            }
        }

        public ChartPen ChartDividerPen
        {
            get
            {
                return chartDividerPen;
            }
            set
            {
                chartDividerPen = value;

                Invalidate();
            }
        }

        public ChartPen ChartEraserPen
        {
            get
            {
                return chartEraserPen;
            }
            set
            {
                chartEraserPen = value;

                Invalidate();
            }
        }

        public int DividerWidthOverride
        {
            get
            {
                return dividerWidthOverride;
            }
            set
            {
                dividerWidthOverride = value;

                Invalidate();
            }
        }

        public bool DividerOverlayOverride
        {
            get
            {
                return dividerOverlayOverride;
            }
            set
            {
                dividerOverlayOverride = value;

                Invalidate();
            }
        }

        public Color BackgroundColorTop
        {
            get
            {
                return backgroundColorTop;
            }
            set
            {
                backgroundColorTop = value;

                Invalidate();
            }
        }

        public Color BackgroundColorBottom
        {
            get
            {
                return backgroundColorBottom;
            }
            set
            {
                backgroundColorBottom = value;

                Invalidate();
            }
        }

        /// <summary>
        /// Changing a font changes measured text height, which moves the chart edges, so the layout
        /// is flagged for recomputation on the next paint.
        /// </summary>
        public Font TitleFont
        {
            get
            {
                return titleFont;
            }
            set
            {
                titleFont = value;

                updateChartArea = true;

                Invalidate();
            }
        }

        public Font LabelFont
        {
            get
            {
                return labelFont;
            }
            set
            {
                labelFont = value;

                updateChartArea = true;

                Invalidate();
            }
        }

        public Color TitleColor
        {
            get
            {
                return titleColor;
            }
            set
            {
                titleColor = value;

                Invalidate();
            }
        }

        public Color LabelColor
        {
            get
            {
                return labelColor;
            }
            set
            {
                labelColor = value;

                Invalidate();
            }
        }

        public Border3DStyle BorderStyle
        {
            get
            {
                return b3dstyle;
            }
            set
            {
                b3dstyle = value;

                updateChartArea = true;

                Invalidate();
            }
        }


        /// <summary>
        /// Keeps bottomMin &lt;= bottomMax by pushing the maximum up when needed; for example, with
        /// the range 0..100, setting 150 leaves both ends at 150.
        /// </summary>
        public double BottomMin
        {
            get
            {
                return bottomMin;
            }
            set
            {
                if (value > bottomMax)
                {
                    bottomMax = value;
                }

                bottomMin = value;


                Invalidate();
            }
        }

        /// <summary>
        /// Mirror of BottomMin: a maximum below the current minimum drags the minimum down to the
        /// same value.
        /// </summary>
        public double BottomMax
        {
            get
            {
                return bottomMax;
            }
            set
            {
                if (value < bottomMin)
                {
                    bottomMin = value;
                }

                bottomMax = value;


                Invalidate();
            }
        }

        /// <summary>
        /// The bottom title's measured height sets how far chartArea's bottom edge sits above the
        /// control edge, hence the layout flag.
        /// </summary>
        public string BottomTitle
        {
            get
            {
                return bottomTitle;
            }
            set
            {
                bottomTitle = value;

                updateChartArea = true;

                Invalidate();
            }
        }

        public double BottomTicksDesired
        {
            get
            {
                return bottomTicksDesired;
            }
            set
            {
                bottomTicksDesired = value;

                Invalidate();
            }
        }


        public string BottomLabelFormat
        {
            get
            {
                return bottomLabelFormat;
            }
            set
            {
                bottomLabelFormat = value;

                Invalidate();
            }
        }


        /// <summary>
        /// Same ordering rule as BottomMin, applied to the vertical axis range.
        /// </summary>
        public double LeftMin
        {
            get
            {
                return leftMin;
            }
            set
            {
                if (value > leftMax)
                {
                    leftMax = value;
                }

                leftMin = value;


                Invalidate();
            }
        }

        public double LeftMax
        {
            get
            {
                return leftMax;
            }
            set
            {
                if (value < leftMin)
                {
                    leftMin = value;
                }

                leftMax = value;


                Invalidate();
            }
        }

        public string LeftTitle
        {
            get
            {
                return leftTitle;
            }
            set
            {
                leftTitle = value;

                updateChartArea = true;

                Invalidate();
            }
        }

        public double LeftTicksDesired
        {
            get
            {
                return leftTicksDesired;
            }
            set
            {
                leftTicksDesired = value;

                Invalidate();
            }
        }

        public int LeftLabelWidth
        {
            get
            {
                return leftLabelWidth;
            }
            set
            {
                leftLabelWidth = value;

                Invalidate();
            }
        }


        public string LeftLabelFormat
        {
            get
            {
                return leftLabelFormat;
            }
            set
            {
                leftLabelFormat = value;

                Invalidate();
            }
        }

        #region "UC chart dimensions"
        /// <summary>
        /// Read-only views of the last computed plot rectangle: left offset, width, height and top
        /// offset in control pixels.
        /// </summary>
        public int GetLeftDistToXaxis => chartArea.X;
        public int chartWidth => chartArea.Width;
        public int chartHeight => chartArea.Height;
        public int yTopPadding => chartArea.Y;

        #endregion
        /// <summary>
        /// Returns the fraction of the plot width at mouseX, 0 at the left edge and 1 at the right,
        /// without clamping; for example, with left 60, right 260 and mouseX 160 it gives 0.5. The
        /// data value is bottomMin + p * (bottomMax - bottomMin), the inverse of
        /// GetTransformedXCoord.
        /// </summary>
        public double MouseToXProportion(int mouseX)
        {
            return ((double)(mouseX - chartArea.Left) /
                               (double)(chartArea.Right - chartArea.Left));
        }
        /// <summary>
        /// Returns 0 at the plot top and 1 at the bottom, unclamped. Because GetTransformedYCoord
        /// puts leftMax at the top, the data value is leftMax - p * (leftMax - leftMin).
        /// </summary>
        public double MouseToYProportion(int mouseY)
        {

            return ((double)(mouseY - chartArea.Top) /
                                    (double)(chartArea.Bottom - chartArea.Top));
        }

        /// <summary>
        /// Normalises two corner points into a rectangle with non-negative size; for example,
        /// (50,80) and (10,20) give X 10, Y 20, width 40, height 60.
        /// </summary>
        public Rectangle getRectangleForPoints(Point beginPoint, Point endPoint)
        {
            int high;
            int low;
            int left;
            int right;
            if (beginPoint.Y < endPoint.Y) { high = beginPoint.Y; } else { high = endPoint.Y; }
            if (beginPoint.Y > endPoint.Y) { low = beginPoint.Y; } else { low = endPoint.Y; }
            if (beginPoint.X < endPoint.X) { left = beginPoint.X; } else { left = endPoint.X; }
            if (beginPoint.X > endPoint.X) { right = beginPoint.X; } else { right = endPoint.X; }
            return new Rectangle(left, high, right - left, low - high);
        }
        /// <summary>
        /// The left title is drawn rotated, so its measured height is the horizontal space it
        /// takes. Worked example with title height 13 and leftLabelWidth 32: X = 6 + 13 + 4 + 32 +
        /// 4 = 59 and Width = control width - 59 - 16. A small enough control yields a zero or
        /// negative width or height.
        /// </summary>
        void UpdateChartArea(Graphics g)
        {
            // Calculate area for chart contents.

            // Update these values to generate most recent measurements.
            bottomTextSize = g.MeasureString(bottomTitle, titleFont);
            leftTextSize = g.MeasureString(leftTitle, titleFont);
            // Measuring a single digit gives the line height of the tick labels, which is reserved
            // under the plot.
            labelTextSize = g.MeasureString("0", labelFont);

            chartArea.X = LeftPadding + (int)leftTextSize.Height + TitleToLabelPadding + leftLabelWidth + LabelToChartPadding;
            chartArea.Y = TopPadding;
            chartArea.Width = (Width - chartArea.X) - RightPadding;
            chartArea.Height = (Height - BottomPadding - (int)bottomTextSize.Height - TitleToLabelPadding - (int)labelTextSize.Height - LabelToChartPadding) - chartArea.Y;
        }

        /// <summary>
        /// Linear map from bottom-axis value to pixel X, truncated toward zero by the int cast.
        /// With range 0..100, left 59 and width 200, the value 25 maps to 0.25 * 200 + 59 = 109.
        /// </summary>
        int GetTransformedXCoord(double x)
        {
            return (int)(((x - bottomMin) / (bottomMax - bottomMin)) *
                             (chartArea.Right - chartArea.Left) + chartArea.Left);
        }

        /// <summary>
        /// Pixel Y grows downward, so the proportion is flipped: leftMin lands on chartArea.Bottom
        /// and leftMax on chartArea.Top. With range 0..100, top 10 and height 200, the value 25
        /// gives 50, then 200 - 50 + 10 = 160.
        /// </summary>
        int GetTransformedYCoord(double y)
        {
            double proportion = (y - leftMin) / (leftMax - leftMin);

            proportion *= (chartArea.Bottom - chartArea.Top);

            proportion = (chartArea.Height - proportion) + chartArea.Top;

            return (int)(proportion);
        }

        /// <summary>
        /// Paints in a fixed order: the gradient over the whole control, then the grids and labels,
        /// the border, the titles and the 3D frame. Only then is the Graphics clipped to chartArea,
        /// so the axes, dividers and series cannot spill outside the plot. Any exception in drawing
        /// is swallowed by the empty catch, and the rest of that paint is skipped.
        /// </summary>
        void DrawChart(Graphics g)
        {
            try
            {


                // Create rectangle for entire control.
                Rectangle controlRect = new Rectangle(0, 0, Width, Height);

                // Draw background gradient.
                using (Brush brush = new LinearGradientBrush(controlRect, BackgroundColorTop, BackgroundColorBottom, LinearGradientMode.Vertical))
                {
                    g.FillRectangle(brush, controlRect);
                }

                if (showVerticalGridLines)
                {
                    // Tick spacing starts one decade below the range's magnitude and is multiplied
                    // by 10 until the step count is at or below the desired count, then halved if
                    // fewer than 4 steps remain. For a range of 0..100 with 10 desired, the
                    // increment stays 10, giving lines at 0, 10, …, 100.
                    double diff = bottomMax - bottomMin;
                    double orderOfMagnitude = Math.Floor(Math.Log10(diff));

                    double increment = Math.Pow(10.0, orderOfMagnitude - 1);

                    while ((diff / (increment)) > bottomTicksDesired)
                    {
                        increment *= 10;
                    }

                    if ((diff / (increment)) < 4)
                    {
                        increment /= 2;
                    }

                    // Starts at bottomMin truncated to a multiple of the increment; truncation
                    // runs toward zero, so for a positive minimum it can fall below the range, and
                    // such ticks are skipped by the check below.
                    double curTick = Math.Truncate(bottomMin / increment) * increment;

                    while (curTick <= bottomMax)
                    {
                        if (curTick >= bottomMin)
                        {
                            int xCoord = GetTransformedXCoord(curTick);

                            // The grid line runs 2 px past the plot bottom, forming a small tick
                            // mark above the label.
                            g.DrawLine(verticalGridPen.Pen, xCoord, chartArea.Top, xCoord, chartArea.Bottom + 2);


                            string label = curTick.ToString(bottomLabelFormat);

                            SizeF labelSize = g.MeasureString(label, labelFont);

                            // The label is centred on the tick and placed 4 px under the plot.
                            g.DrawString(label, labelFont, new SolidBrush(labelColor), (float)(xCoord - (labelSize.Width / 2)), (float)(chartArea.Bottom + 4));

                        }

                        curTick = curTick + increment;
                    }
                }

                if (showHorizontalGridLines)
                {
                    double diff = leftMax - leftMin;
                    // Same increment search as the vertical grid. With the default range 0..100
                    // and 5 desired ticks, 10 becomes 100 (100/10 > 5), then 100/100 = 1 < 4
                    // halves it to 50, giving lines at 0, 50 and 100.
                    double orderOfMagnitude = Math.Floor(Math.Log10(diff));

                    double increment = Math.Pow(10.0, orderOfMagnitude - 1);

                    while ((diff / (increment)) > leftTicksDesired)
                    {
                        increment *= 10;
                    }

                    if ((diff / (increment)) < 4)
                    {
                        increment /= 2;
                    }

                    double curTick = Math.Truncate(leftMin / increment) * increment;

                    while (curTick <= leftMax)
                    {
                        if (curTick >= leftMin)
                        {
                            int yCoord = GetTransformedYCoord(curTick);

                            // Starts 2 px left of the plot so each horizontal line shows a tick
                            // next to its label.
                            g.DrawLine(horizontalGridPen.Pen, chartArea.Left - 2, yCoord, chartArea.Right, yCoord);

                            string label = curTick.ToString(leftLabelFormat);

                            SizeF labelSize = g.MeasureString(label, labelFont);

                            // Right-aligns the label so it ends at the right edge of the label
                            // column (the same sum used for chartArea.X minus LabelToChartPadding)
                            // and centres it vertically on the grid line.
                            g.DrawString(label, labelFont, new SolidBrush(labelColor), (float)(LeftPadding + leftTextSize.Height + TitleToLabelPadding + leftLabelWidth - labelSize.Width), (float)(yCoord - (labelSize.Height / 2)));
                        }

                        curTick = curTick + increment;
                    }
                }

                // Draw chart border
                if (showChartBorder)
                {
                    g.DrawRectangle(chartBorderPen.Pen, chartArea);
                }


                // Centres the bottom title horizontally under the plot, with its bottom
                // BottomPadding above the control's lower edge.
                g.DrawString(bottomTitle, titleFont, new SolidBrush(titleColor), (float)(chartArea.Left + ((chartArea.Right - chartArea.Left) / 2) - (bottomTextSize.Width / 2)), (Height - BottomPadding - bottomTextSize.Height));

                // After rotating by -90 degrees, text runs bottom to top and device Y corresponds
                // to negated X. The negative X centres the title along the plot's height, and Y =
                // LeftPadding becomes its distance from the left edge.
                g.RotateTransform(-90);

                g.DrawString(leftTitle, titleFont, new SolidBrush(titleColor), (float)-(chartArea.Top + ((chartArea.Bottom - chartArea.Top) / 2) + (leftTextSize.Width / 2)), LeftPadding);

                // Restores the unrotated transform before the frame, clip and plot drawing, which
                // all use plain control coordinates.
                g.RotateTransform(90);

                // Draw border around control.
                ControlPaint.DrawBorder3D(g, 0, 0, Width, Height, b3dstyle);

                // The clip stays on this Graphics for the rest of DrawChart, so an axis at 0 that
                // falls outside the data range is simply not visible.
                g.Clip = new Region(chartArea);

                //Draw X axis
                int xCoordOrigin = GetTransformedYCoord(0);
                // Horizontal axis drawn at left-axis value 0.
                g.DrawLine(chartBorderPen.Pen, chartArea.Left - 2, xCoordOrigin, chartArea.Right, xCoordOrigin);

                //Draw Y axis
                xCoordOrigin = GetTransformedXCoord(0);
                // Vertical axis drawn at bottom-axis value 0.
                g.DrawLine(chartBorderPen.Pen, xCoordOrigin, chartArea.Top, xCoordOrigin, chartArea.Bottom + 2);

                // Draw plots.
                float dividerWidth = 0.0F;
                float transformedDividerWidth = 0.0F;

                if (Series == null)
                {
                    return;
                }

                foreach (ChartDataSeries ds in Series)
                {
                    // Only visible series with at least one point count toward the automatic
                    // divider width; with none, the width stays 0.
                    if ((ds.Visible) && (ds.points.Count > 0) && (ds.SeriesPen.Width > dividerWidth))
                    {
                        dividerWidth = ds.SeriesPen.Width;
                    }
                }

                transformedDividerWidth = (dividerWidthOverride < 0) ? dividerWidth : dividerWidthOverride;

                // These assignments change the shared ChartPen objects themselves, so the width
                // stays on the exposed DividerPen and EraserPen properties after painting.
                chartDividerPen.Width = transformedDividerWidth;
                chartEraserPen.Width = (dividerWidthOverride < 0) ? dividerWidth : dividerWidthOverride;


                //Draw Divider
                if (!dividerOverlayOverride) // if this is set, we will not draw divider at chart plot line overlays, but after they have been drawn below
                {
                    foreach (ChartDataSeries ds in EndOfDataMarkers)
                    {
                        if ((ds.Visible) && (ds.points.Count > 0))
                        {
                            foreach (PointF P in ds.points)
                            {
                                int xCoord = GetTransformedXCoord(P.X);

                                // The eraser line blanks the plot column at the marker's X. The
                                // divider is then drawn offset left by the divider width, so it
                                // sits beside the erased column rather than on it.
                                g.DrawLine(chartEraserPen.Pen, xCoord, chartArea.Top, xCoord, chartArea.Bottom);
                                g.DrawLine(chartDividerPen.Pen, (xCoord - transformedDividerWidth), chartArea.Top - 3, (xCoord - transformedDividerWidth), chartArea.Bottom + 3);
                            }
                        }
                    }
                }


                // Draw chart plots
                foreach (ChartDataSeries series in Series)
                {
                    // DrawLines needs at least two points, so single-point series are skipped here
                    // even though they still affect the divider width.
                    if ((series.Visible) && (series.points.Count > 1))
                    {
                        Point[] points = new Point[series.points.Count];

                        for (int i = 0; i < series.points.Count; i++)
                        {
                            // Series points are in data units and are converted to pixels one by
                            // one through the same transforms as the grid.
                            points[i].X = GetTransformedXCoord(series.points[i].X);
                            points[i].Y = GetTransformedYCoord(series.points[i].Y);
                        }

                        g.DrawLines(series.SeriesPen, points);
                    }
                }


                // if the toggle is set, draw divider at EndOf Data Markers
                if (dividerOverlayOverride)
                {
                    foreach (ChartDataSeries ds in EndOfDataMarkers)
                    {
                        if ((ds.Visible) && (ds.points.Count > 0))
                        {
                            foreach (PointF P in ds.points)
                            {
                                int xCoord = GetTransformedXCoord(P.X);

                                g.DrawLine(chartEraserPen.Pen, xCoord, chartArea.Top, xCoord, chartArea.Bottom);
                                g.DrawLine(chartDividerPen.Pen, (xCoord - transformedDividerWidth), chartArea.Top - 3, (xCoord - transformedDividerWidth), chartArea.Bottom + 3);
                            }
                        }
                    }
                }
            }
            catch
            {

            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // The composited extended style has Windows paint this control and its children
                // bottom to top with double buffering.
                var cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
        /// <summary>
        /// Layout must be refreshed before DrawChart because drawing reads chartArea and the cached
        /// text sizes; anti-aliasing is applied per paint, since each paint gets a new Graphics.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (antiAliasing)
            {
                e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            }

            if (updateChartArea)
            {
                UpdateChartArea(e.Graphics);
                updateChartArea = false;
            }

            DrawChart(e.Graphics);
        }

        /// <summary>
        /// A new size changes chartArea's width and height, so the layout is recomputed on the next
        /// paint.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            updateChartArea = true;

            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }



        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = AutoScaleMode.Font;
        }



        /// <summary>
        /// Exposes Color, DashStyle and Width as expandable sub-properties in the designer; each
        /// forwards straight to the wrapped Pen. Editing a sub-property does not call Invalidate on
        /// the chart, so the change shows on the next repaint.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public class ChartPen
        {
            public ChartPen(Color col)
            {
                Pen = new Pen(col);
            }

            public Color Color
            {
                get
                {
                    return Pen.Color;
                }
                set
                {
                    Pen.Color = value;
                }
            }

            public System.Drawing.Drawing2D.DashStyle DashStyle
            {
                get
                {
                    return Pen.DashStyle;
                }
                set
                {
                    Pen.DashStyle = value;
                }
            }

            public float Width
            {
                get
                {
                    return Pen.Width;
                }
                set
                {
                    Pen.Width = value;
                }
            }

            /// <summary>
            /// Hidden from the property grid and from editor completion; drawing code uses it
            /// directly.
            /// </summary>
            [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
            public Pen Pen
            {
                get;
            }
        }
    }





    /// <summary>
    /// One plotted line: points in data units (X on the bottom axis, Y on the left axis), drawn
    /// with SeriesPen when Visible.
    /// </summary>
    public class ChartDataSeries : ISerializable
    {
        public bool Visible { get; set; } = true;
        public ChartDataSeries()
        {
            points = new List<PointF>();
            SeriesPen = new Pen(Color.Lime);
        }

        /// <summary>
        /// Uses the given Pen instance as is, so later changes the caller makes to that pen show up
        /// on the chart.
        /// </summary>
        public ChartDataSeries(Pen seriesPen)
        {
            points = new List<PointF>();
            SeriesPen = seriesPen;
        }

        public List<PointF> points { get; set; }

        public Pen SeriesPen { get; set; }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {

        }
    }
}
