/*
 * Records one edit to a weld profile's training limits: the profile, the limit field, old and new
 * values, when it changed, and whether it is to be saved. New instances start Unspecified,
 * unsaved, with zero values.
 */
using System;

namespace PowerWaveManager.BusinessLogic.WeldScoreClasses
{
    public class TrainingModelChange
    {
		public class LimitChange
		{
			public double OldValue { get; set; }
			public double NewValue { get; set; }
        }

		public enum LimitFields
		{
			Unspecified = -1,
			DurationHigh,
			DurationLow,
			StartDelay,
			EndDelay,
			AmperageHigh,
			AmperageLow,
			VoltageHigh,
			VoltageLow,
			WireFeedSpeedHigh,
			WireFeedSpeedLow
		}

		public TrainingModelChange()
		{
			Change = new LimitChange();
			FieldChanged = LimitFields.Unspecified;
			WillBeSaved = false;
		}
		public int WeldProfileNumber { get; set; }

		public LimitFields FieldChanged { get; set; }

		public LimitChange Change { get; set; }

		public DateTime ModifiedTimeStamp { get; set; }

		public bool WillBeSaved { get; set; }
    }
}
