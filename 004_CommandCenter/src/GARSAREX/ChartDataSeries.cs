/*
 * Holds one line for ChartControl: its points, pen and visibility flag.
 */
using System.Drawing;
using System.Collections.Generic;

namespace GARSAREX
{
	public class ChartDataSeries
	{
		public List<PointF> points;
		public Pen SeriesPen;
		public bool Visible = true;

		public ChartDataSeries()
		{
			points = new List<PointF>();
			SeriesPen = new Pen(Color.Lime);
		}


	}
}
