/*
 * Draws a line chart inside a WinForms user control. The chart has a gradient background, rotated
 * and horizontal axis titles, dashed grid lines with numeric labels, a border, zero axes and any
 * number of data series. Most property setters store the value and call Invalidate. Setters that
 * change measured text or layout also raise updateChartArea, so the next OnPaint calls
 * UpdateChartArea to re-measure the plot rectangle before DrawChart runs. Every data value reaches
 * the screen through GetTransformedXCoord and GetTransformedYCoord, which map the axis ranges
 * linearly onto chartArea.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Collections.Generic;

namespace GARSAREX
{
	public class ChartControl : System.Windows.Forms.UserControl
	{
		public List<ChartDataSeries> Series;

		#region Private Members
		bool showVerticalGridLines = true;
		bool showHorizontalGridLines = true;
		bool showChartBorder = true;
		bool antiAliasing = false;
		Color backgroundColorTop = Color.Black;
		Color backgroundColorBottom = Color.Black;
		ChartPen verticalGridPen;
		ChartPen horizontalGridPen;
		ChartPen chartBorderPen;
		Font titleFont;
		Font labelFont;
		Color titleColor = Color.White;
		Color labelColor = Color.White;
		Border3DStyle b3dstyle = Border3DStyle.Sunken;
		int bottomPadding = 4;
		int leftPadding = 6;
		int topPadding = 10;
		int rightPadding = 16;
		int titleToLabelPadding = 4;
		int labelToChartPadding = 4;
		int tickLength = 2;

		/// <summary>
		/// bottomMin starts at 0, so the bottom axis spans 0 to 100 until a caller changes it; the
		/// left axis below does the same.
		/// </summary>
		double bottomMin, bottomMax = 100;
		string bottomTitle = "Bottom Axis";
		double bottomTicksDesired = 10.0;
		string bottomLabelFormat = "0.#";

		double leftMin, leftMax = 100;
		string leftTitle = "Left Axis";
		double leftTicksDesired = 5.0;
		/// <summary>
		/// Fixed pixel width reserved between the left title and the plot for the left tick labels;
		/// it is not measured from the label text.
		/// </summary>
		int leftLabelWidth = 32;
		string leftLabelFormat = "0.#";

		/// <summary>
		/// Plot rectangle in control pixels; it is recomputed only when updateChartArea is set, so
		/// any change to fonts, titles or size must raise that flag.
		/// </summary>
		Rectangle chartArea;
		bool updateChartArea = true;

		SizeF bottomTextSize;
		SizeF leftTextSize;
		SizeF labelTextSize;

		private System.ComponentModel.IContainer components;
		#endregion


		#region Public Members
		public bool AntiAliasing
		{
			get { return antiAliasing; }
			set { antiAliasing = value; Invalidate(); }
		}

		public bool ShowVerticalGridLines
		{
			get { return showVerticalGridLines; }
			set { showVerticalGridLines = value; Invalidate(); }
		}

		public bool ShowHorizontalGridLines
		{
			get { return showHorizontalGridLines; }
			set { showHorizontalGridLines = value; Invalidate(); }
		}

		public bool ShowChartBorder
		{
			get { return showChartBorder; }
			set { showChartBorder = value; Invalidate(); }
		}

		public ChartPen VerticalGridPen
		{
			get { return verticalGridPen; }
			set { verticalGridPen = value; Invalidate(); }
		}

		public ChartPen HorizontalGridPen
		{
			get { return horizontalGridPen; }
			set { horizontalGridPen = value; Invalidate(); }
		}

		public ChartPen ChartBorderPen
		{
			get { return chartBorderPen; }
			set { chartBorderPen = value; Invalidate(); }
		}

		public Color BackgroundColorTop
		{
			get { return backgroundColorTop; }
			set { backgroundColorTop = value; Invalidate(); }
		}

		public Color BackgroundColorBottom
		{
			get { return backgroundColorBottom; }
			set { backgroundColorBottom = value; Invalidate(); }
		}
		public Font TitleFont
		{
			get { return titleFont; }
			// Font changes alter the measured text heights that UpdateChartArea subtracts, so the
			// layout must be recomputed.
			set { titleFont = value; updateChartArea = true; Invalidate(); }
		}

		public Font LabelFont
		{
			get { return labelFont; }
			set { labelFont = value; updateChartArea = true; Invalidate(); }
		}

		public Color TitleColor
		{
			get { return titleColor; }
			set { titleColor = value; Invalidate(); }
		}

		public Color LabelColor
		{
			get { return labelColor; }
			set { labelColor = value; Invalidate(); }
		}

		public Border3DStyle BorderStyle
		{
			get { return b3dstyle; }
			set { b3dstyle = value; updateChartArea = true; Invalidate(); }
		}

		public double BottomMin
		{
			get { return bottomMin; }
			// Keeps min <= max: setting a min above the current max drags max up with it, e.g. min
			// 150 with max 100 gives the range 150..150.
			set { if (value > bottomMax) bottomMax = value; bottomMin = value; Invalidate(); }
		}

		public double BottomMax
		{
			get { return bottomMax; }
			// Mirror of BottomMin: a max below the current min drags min down with it.
			set { if (value < bottomMin) bottomMin = value; bottomMax = value; Invalidate(); }
		}

		public string BottomTitle
		{
			get { return bottomTitle; }
			set { bottomTitle = value; updateChartArea = true; Invalidate(); }
		}

		public double BottomTicksDesired
		{
			get { return bottomTicksDesired; }
			set { bottomTicksDesired = value; Invalidate(); }
		}

		public string BottomLabelFormat
		{
			get { return bottomLabelFormat; }
			set { bottomLabelFormat = value; Invalidate(); }
		}

		public double LeftMin
		{
			get { return leftMin; }
			set { if (value > leftMax) leftMax = value; leftMin = value; Invalidate(); }
		}

		public double LeftMax
		{
			get { return leftMax; }
			set { if (value < leftMin) leftMin = value; leftMax = value; Invalidate(); }
		}

		public string LeftTitle
		{
			get { return leftTitle; }
			set { leftTitle = value; updateChartArea = true; Invalidate(); }
		}

		public double LeftTicksDesired
		{
			get { return leftTicksDesired; }
			set { leftTicksDesired = value; Invalidate(); }
		}


		public int LeftLabelWidth
		{
			get { return leftLabelWidth; }
			set { leftLabelWidth = value; Invalidate(); }
		}

		public string LeftLabelFormat
		{
			get { return leftLabelFormat; }
			set { leftLabelFormat = value; Invalidate(); }
		}


		#endregion

		public ChartControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();


			// Create defaults
			chartArea = new Rectangle();
			// Callers add series to this list directly; List changes raise no event, so the chart
			// repaints only on a later Invalidate.
			Series = new List<ChartDataSeries>();

			verticalGridPen = new ChartPen(Color.Gray);
			verticalGridPen.Pen.DashStyle = DashStyle.Dash;

			horizontalGridPen = new ChartPen(Color.Gray);
			horizontalGridPen.Pen.DashStyle = DashStyle.Dash;

			chartBorderPen = new ChartPen(Color.Silver);

			titleFont = new Font("Tahoma", 8);
			labelFont = new Font("Tahoma", 8);

			// Each paint redraws the whole control, background included, so double buffering hides
			// the intermediate frames.
			DoubleBuffered = true;
		}


		/// <summary>
		/// Needs a Graphics to measure text, which is why it runs from OnPaint rather than from the
		/// property setters.
		/// </summary>
		private void UpdateChartArea(Graphics g)
		{
			bottomTextSize = g.MeasureString(bottomTitle, titleFont);

			leftTextSize = g.MeasureString(leftTitle, titleFont);
			labelTextSize = g.MeasureString("0", labelFont);

			// The left title is drawn vertically, so its measured Height is the horizontal space
			// it takes. With defaults and a 13 px title, X = 6 + 13 + 4 + 32 + 4 = 59.
			chartArea.X = leftPadding + (int)leftTextSize.Height +
							 titleToLabelPadding + leftLabelWidth +
							 labelToChartPadding;

			chartArea.Y = topPadding;
			chartArea.Width = Width - (chartArea.X + rightPadding);
			// Subtracts, from the bottom up, the padding, the bottom title, a gap, one label row
			// and a gap, plus the top offset. For a 200 px control with 13 px text: 200 - (4 + 13
			// + 4 + 13 + 4 + 10) = 152.
			chartArea.Height = Height - (bottomPadding + (int)bottomTextSize.Height +
								titleToLabelPadding + (int)labelTextSize.Height +
								labelToChartPadding + chartArea.Y);
		}


		// Screen Transformations

		// INPUT:  Chart values for X-Axis
		// OUTPUT; Graphics X value where that data would be drawn
		private int GetTransformedXCoord(double x)
		{
			// Find percentage across
			double perc = (x - bottomMin) / (bottomMax - bottomMin);

			// Linear map with truncation to int: for the range 0..100 and a chart from Left 59
			// with width 100, x = 25 gives 0.25 * 100 + 59 = 84. Values outside the range land
			// outside chartArea.
			return (int)(perc * (chartArea.Right - chartArea.Left) + chartArea.Left);
		}

		// INPUT:  Chart values for Y-Axis
		// OUTPUT; Graphics Y value where that data would be drawn
		private int GetTransformedYCoord(double y)
		{
			// Find percentage up
			double perc = (y - leftMin) / (leftMax - leftMin);

			// Turn that into Y coordinates
			double newy = perc;
			// Screen Y grows downward, so the fraction is measured up from the bottom. With Top 10
			// and Height 152, leftMax maps to 10 and leftMin maps to 162 (Bottom).
			newy *= (chartArea.Bottom - chartArea.Top);
			newy = (chartArea.Height - newy) + chartArea.Top;

			return (int)newy;
		}


		private void DrawChart(Graphics g)
		{
			// Any exception while drawing is caught and dropped, so painting stops at the failing
			// step and whatever was already drawn stays on screen.
			try
			{
				// Fill background
				Rectangle r = new Rectangle(0, 0, Width, Height);
				// The gradient covers the whole control, including the title and label margins,
				// and the brush is disposed after the fill.
				using (Brush back = new LinearGradientBrush(r, BackgroundColorTop, BackgroundColorBottom, LinearGradientMode.Vertical))
				{
					g.FillRectangle(back, r);
				}

				//
				//  Draw X-Axis Title
				//
				g.DrawString(bottomTitle,
							titleFont,
							new SolidBrush(titleColor),
							(chartArea.Left + (chartArea.Right - chartArea.Left) / 2) - (bottomTextSize.Width / 2),
							Height - bottomPadding - bottomTextSize.Height);


				//
				//  Draw Y-Axis Title
				//
				g.DrawString(leftTitle,
							titleFont,
							new SolidBrush(titleColor),
							leftPadding,
							(chartArea.Top + (chartArea.Bottom - chartArea.Top) / 2) - leftTextSize.Width / 2,
							new StringFormat(StringFormatFlags.DirectionVertical));



				//
				//	Draw Vertical Grid
				//
				if (showVerticalGridLines)
				{
					// Tick step: start at 10^(order-1), multiply by 10 until range/step is no more
					// than the desired count, then halve it if fewer than 4 intervals remain. For
					// 0..100 with 10 desired the step is 10; for 0..30 the step goes 1 → 10 → 5.
					double diffDec = bottomMax - bottomMin;
					double order = Math.Floor(Math.Log10(diffDec));
					double divide = Math.Pow(10.0, (order - 1));
					while ((diffDec / divide) > bottomTicksDesired)
						divide *= 10.0;

					if ((diffDec / divide) < 4)
						divide /= 2.0;

					// Truncation rounds toward zero. A positive min such as 7 with step 5 starts
					// at 5, which the check below skips; a negative min of -7 starts at -5.
					double start = Math.Truncate(bottomMin / divide) * divide;

					for (double cnt = start; cnt <= bottomMax; cnt += divide)
					{
						if (cnt >= bottomMin)
						{
							int newx = GetTransformedXCoord(cnt);
							// The line runs tickLength pixels past the plot bottom to form a tick
							// mark under the label.
							g.DrawLine(verticalGridPen.Pen, newx, chartArea.Top, newx, chartArea.Bottom + tickLength);

							string str = cnt.ToString(bottomLabelFormat);
							SizeF s = g.MeasureString(str, labelFont);
							g.DrawString(str,
										labelFont,
										new SolidBrush(labelColor),
										newx - s.Width / 2,
										chartArea.Bottom + labelToChartPadding);
						}
					}
				}


				//
				//	Draw Horizontal Grid
				//
				if (showHorizontalGridLines)
				{
					// Same step rule as the vertical grid. With the default 5 ticks and a range of
					// 0..100, the step goes 10 → 100 (10 intervals > 5) → 50 (1 interval < 4),
					// giving lines at 0, 50 and 100.
					double diffDec = leftMax - leftMin;
					double order = Math.Floor(Math.Log10(diffDec));
					double divide = Math.Pow(10.0, (order - 1));


					while ((diffDec / divide) > leftTicksDesired)
						divide *= 10.0;

					if ((diffDec / divide) < 4)
						divide /= 2.0;

					double start = Math.Truncate(leftMin / divide) * divide;

					for (double cnt = start; cnt <= leftMax; cnt += divide)
					{
						if (cnt >= leftMin)
						{
							int newy = GetTransformedYCoord(cnt);
							g.DrawLine(horizontalGridPen.Pen, chartArea.Left - tickLength, newy, chartArea.Right, newy);

							string str = cnt.ToString(leftLabelFormat);
							SizeF s = g.MeasureString(str, labelFont);
							g.DrawString(str,
										labelFont,
										new SolidBrush(labelColor),
										(float)leftPadding + leftTextSize.Height + titleToLabelPadding + leftLabelWidth - s.Width,
										newy - s.Height / 2);
						}
					}
				}

				if (showChartBorder)
					g.DrawRectangle(chartBorderPen.Pen, chartArea);

				// Drawn before the clip is set, so the 3D border spans the full control bounds.
				ControlPaint.DrawBorder3D(g, 0, 0, Width, Height, b3dstyle);


				//
				//	Now, let's get down to business!  Draw data...
				//
				g.Clip = new Region(chartArea);

				// Draw the 0 axes if they are in range...
				int axisY = GetTransformedYCoord(0);
				// The clip set just above limits the zero axes and the series to chartArea. A zero
				// outside the axis range falls outside the clip and is not seen, and the tick
				// overhang of these axes is cut off.
				g.DrawLine(chartBorderPen.Pen, chartArea.Left - tickLength, axisY, chartArea.Right, axisY);
				int axisX = GetTransformedXCoord(0);
				g.DrawLine(chartBorderPen.Pen, axisX, chartArea.Top, axisX, chartArea.Bottom + tickLength);

				// Draw each data set in reverse order
				for (int seriesNum = Series.Count - 1; seriesNum >= 0; seriesNum--)
				{
					// The loop runs backwards, so Series[0] is drawn last and appears on top.
					ChartDataSeries cds = Series[seriesNum];

					// Don't draw if its not visible or it doesn't have any data
					if (!cds.Visible || cds.points.Count == 0)
						continue;

					// Transform data values into screen coordinates
					Point[] points = new Point[cds.points.Count];
					// Points are transformed even for a one-point series, but only series with two
					// or more points are drawn as connected lines.
					for (int cnt = 0; cnt < cds.points.Count; cnt++)
					{
						points[cnt].X = GetTransformedXCoord(cds.points[cnt].X);
						points[cnt].Y = GetTransformedYCoord(cds.points[cnt].Y);
					}

					// Finally, the actual drawing of data...
					if (points.Length > 1)
						g.DrawLines(cds.SeriesPen, points);
				}
			}
			catch
			{
			
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			// When this is false, the per-paint Graphics keeps its default smoothing mode.
			if (antiAliasing)
				e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

			// The flag is cleared only after a successful re-measure, so several setter calls
			// before one paint cost a single layout pass.
			if (updateChartArea)
			{
				UpdateChartArea(e.Graphics);
				updateChartArea = false;
			}

			DrawChart(e.Graphics);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// UpdateChartArea derives the plot size from Width and Height, so a resize must force
			// a re-measure.
			updateChartArea = true;
			Invalidate();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
		#endregion

		/// <summary>
		/// Wraps one Pen so the designer's property grid can expand its color, dash style and
		/// width. Changing these does not invalidate the chart; the change shows on the next
		/// repaint.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public class ChartPen
		{
			private Pen pen;

			public ChartPen(Color col)
			{
				pen = new Pen(col);
			}

			public Color Color
			{
				get
				{
					return pen.Color;
				}
				set
				{
					pen.Color = value;
				}
			}

			public DashStyle DashStyle
			{
				get
				{
					return pen.DashStyle;
				}
				set
				{
					pen.DashStyle = value;
				}
			}

			public float Width
			{
				get
				{
					return pen.Width;
				}
				set
				{
					pen.Width = value;
				}
			}

			/// <summary>
			/// The raw Pen that DrawChart draws with, hidden from the designer and editor listings.
			/// </summary>
			[EditorBrowsable(EditorBrowsableState.Never)]
			[Browsable(false)]
			public Pen Pen
			{
				get { return pen; }
			}

		}

	}
}
