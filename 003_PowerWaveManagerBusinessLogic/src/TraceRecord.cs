/*
 * Holds one row of trace output: four text fields plus a color for its type.
 */
using System.Drawing;

namespace PowerWaveManager.BusinessLogic
{
	public class TraceRecord
	{
		public string Time { get; set; }
		public string Sequence { get; set; }
		public string Type { get; set; }
		public Color TypeColor { get; set; }
		public string Data { get; set; }
	}
}
