/*
 * Derives monitoring limits and weld scores from recorded training welds. GenerateProfileLimits
 * looks at each weld whose Exists is set and trims it to the span where amperage stays above its
 * mean minus one standard deviation. It then averages the per-weld bands for amperage, voltage,
 * wfs and duration into the limits object. GenerateWeldScoreTraining builds per-state mean and
 * spread statistics from data points, and GetWeldScore grades one data point against that profile
 * on a 0–100 scale. CalculateStartEndDelay chains the two: it trains on the middle half of each
 * weld's points, then scans inward from both ends until the average score reaches 70.
 * CalculateAverageAndStdev is the shared statistics helper, and a small module class reads a class
 * name and the EnergyCorrectedSSN attribute for a machine object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NLog;
using GARSAREX;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.BusinessLogic.ProdMonClasses;

namespace PowerWaveManager.BusinessLogic.WeldScoreClasses
{
	public static class WeldScoreAlgorithms
	{
		/// <summary>
		/// Divisor that turns sample counts into the delay and duration figures; for example, 120
		/// samples / 50.0 gives 2.4.
		/// </summary>
		public const double TrainingSampleRateMilliseconds = 50.0;    // ms

		/// <summary>
		/// In this method, calculate the weld trigger delay and weld termination delay.
		/// </summary>
		/// <param name="welds">Weld score list; that is, the master list of good welds.</param>
		/// <param name="limits">The profile object that contains the start end delay.</param>
		/// <remarks>Using the good welds from production collection, calculate profile limits for use in weldscore generation.</remarks>
		public static void GenerateProfileLimits(List<ProductionMonitoringTrainingWeld> welds, 
			ref ProductionMonitoringProfileLimits limits)
		{
			// Sums are collected only over welds with Exists set, but later divided by
			// welds.Count, which also counts the skipped welds.
			double weld_start_delay_sum = 0.0;
			double weld_end_delay_sum = 0.0;
			// high_amp_sum collects mean minus spread and ends up in amperageLow, and low_amp_sum
			// the reverse; the voltage and wfs pairs are named the other way round.
			double high_amp_sum = 0.0;
			double low_amp_sum = 0.0;
			double high_volt_sum = 0.0;
			double low_volt_sum = 0.0;
			double high_wfs_sum = 0.0;
			double low_wfs_sum = 0.0;
			double high_duration_sum = 0.0;
			double low_duration_sum = 0.0;

			foreach (ProductionMonitoringTrainingWeld weld in welds)
			{
				if (weld.Exists)
				{
					double ampAverage, ampStdev;
					double voltAverage, voltStdev;
					double wfsAverage, wfsStdev;

					// Whole-weld statistics over indices 0..numPoints-1, so numPoints must be at
					// least 1; the amperage threshold, mean minus one stdev, drives the trimming
					// below.
					CalculateAverageAndStdev(index => weld.amperage[index], 0, weld.numPoints - 1,
						out ampAverage, out ampStdev);
					CalculateAverageAndStdev(index => weld.voltage[index], 0, weld.numPoints - 1,
						out voltAverage, out voltStdev);
					CalculateAverageAndStdev(index => weld.wfs[index], 0, weld.numPoints - 1,
						out wfsAverage, out wfsStdev);

					int firstIndex;

					// A first sample already above the threshold means no start trimming.
					if (weld.amperage[0] > ampAverage - ampStdev)
					{
						// pretend for his part the weld already started
						firstIndex = 0;
					}
					else
					{
						// Finds the first sample above the threshold, steps back one and triples
						// it; a crossing at index 5 gives (5-1)*3 = 12. Here index 0 is at or
						// below the threshold, so the result is at least 0; if no sample crosses
						// (for example all equal, stdev 0), firstIndex ends at numPoints.
						firstIndex = 0;

						for (; firstIndex < weld.numPoints; firstIndex++)
						{
							if (weld.amperage[firstIndex] > ampAverage - ampStdev)
							{
								firstIndex--;
								firstIndex *= 3;
								break;
							}
						}
					}

					int lastIndex;

					// A last sample above the threshold means no end trimming.
					if (weld.amperage[weld.numPoints - 1] > ampAverage - ampStdev)
					{
						// pretend for his part the weld never ended
						lastIndex = weld.numPoints - 1;
					}
					else 
					{
						// Walks back to the last sample above the threshold, steps one forward,
						// then doubles the tail that is cut off; with numPoints 100 and the last
						// crossing at 90 this gives 100 - (100-91)*2 = 82. Index 0 is never
						// tested, so with no crossing lastIndex stays 0, and a long tail can also
						// drive it negative.
						lastIndex = weld.numPoints - 1;

						for (; lastIndex > 0; lastIndex--)
						{
							if (weld.amperage[lastIndex] > ampAverage - ampStdev)
							{
								lastIndex++;	// step forward to first index to get below
								lastIndex = weld.numPoints - (weld.numPoints - lastIndex) * 2;
								break;
							}
						}
					}


					// The trimmed span is used only when it is non-empty; whenever it is, both
					// ends lie inside 0..numPoints-1. If tripling or doubling makes the ends
					// overlap, or lastIndex fell to 0 or below, the whole-weld bands are used
					// instead.
					if (lastIndex > firstIndex)
					{
						double rangeAverage, rangeStdev;

						// Bands over the trimmed span are mean ± 3 stdev, three times wider than
						// the ± 1 stdev whole-weld fallback below.
						CalculateAverageAndStdev(index => weld.amperage[index], firstIndex, lastIndex,
							out rangeAverage, out rangeStdev);

						high_amp_sum += rangeAverage - 3.0 * rangeStdev;
						low_amp_sum += rangeAverage + 3.0 * rangeStdev;

						CalculateAverageAndStdev(index => weld.voltage[index], firstIndex, lastIndex,
							out rangeAverage, out rangeStdev);

						low_volt_sum += rangeAverage - 3.0 * rangeStdev;
						high_volt_sum += rangeAverage + 3.0 * rangeStdev;

						CalculateAverageAndStdev(index => weld.wfs[index], firstIndex, lastIndex,
							out rangeAverage, out rangeStdev);

						low_wfs_sum += rangeAverage - 3.0 * rangeStdev;
						high_wfs_sum += rangeAverage + 3.0 * rangeStdev;
					}
					else
					{
						high_amp_sum += ampAverage - ampStdev;
						low_amp_sum += ampAverage + ampStdev;

						low_volt_sum += voltAverage - voltStdev;
						high_volt_sum += voltAverage + voltStdev;

						low_wfs_sum += wfsAverage - wfsStdev;
						high_wfs_sum += wfsAverage + wfsStdev;
					}

					// The width of the duration band depends on the scaled length: ±50% below 2.0,
					// ±30% below 5.0, ±10% otherwise. For example, 120 samples scale to 2.4, which
					// adds 3.12 to the high sum and 1.68 to the low sum.
					double weld_numPointsInMS = weld.numPoints / TrainingSampleRateMilliseconds;

					// The start delay counts the trimmed leading samples and the end delay the
					// samples after lastIndex, both scaled by the same divisor. For example,
					// firstIndex 12 gives 0.24, and lastIndex 82 of 100 gives 0.36. These use the
					// scan results even when the fallback bands were taken.
					weld_start_delay_sum += firstIndex / TrainingSampleRateMilliseconds;
					weld_end_delay_sum += (weld.numPoints - lastIndex) / TrainingSampleRateMilliseconds;

					if (weld_numPointsInMS < 2.0)
					{
						high_duration_sum += weld_numPointsInMS + (weld_numPointsInMS * 0.5);
						low_duration_sum += weld_numPointsInMS - (weld_numPointsInMS * 0.5);
					}
					else if (weld_numPointsInMS < 5.0)
					{
						high_duration_sum += weld_numPointsInMS + (weld_numPointsInMS * 0.3);
						low_duration_sum += weld_numPointsInMS - (weld_numPointsInMS * 0.3);
					}
					else	// weld_numPointsInMS >= 5.0
					{
						high_duration_sum += weld_numPointsInMS + (weld_numPointsInMS * 0.1);
						low_duration_sum += weld_numPointsInMS - (weld_numPointsInMS * 0.1);
					}
				}
			}	// foreach

			// An empty list does nothing in the loop and returns here, leaving limits untouched
			// and avoiding division by zero below.
			if (welds.Count == 0)
				return;

			// Dividing by welds.Count means welds skipped by Exists still count and lower each
			// average.
			weld_start_delay_sum /= welds.Count;
			weld_end_delay_sum /= welds.Count;
			high_amp_sum /= welds.Count;
			low_amp_sum /= welds.Count;
			high_volt_sum /= welds.Count;
			low_volt_sum /= welds.Count;
			high_wfs_sum /= welds.Count;
			low_wfs_sum /= welds.Count;
			high_duration_sum /= welds.Count;
			low_duration_sum /= welds.Count;

			// Rounds to one decimal away from zero, so 2.25 becomes 2.3; the wfs limits round to
			// whole numbers. Start delay goes by ref to MakeSureWithin with bounds 0.1 and 10.0,
			// and end delay with 0.0 and 10.0.
			limits.startDelay = Math.Round(weld_start_delay_sum, 1, MidpointRounding.AwayFromZero);

			GARSAREX.Functions.MakeSureWithin(ref limits.startDelay, 0.1, 10.0);

			limits.endDelay = Math.Round(weld_end_delay_sum, 1, MidpointRounding.AwayFromZero);

			GARSAREX.Functions.MakeSureWithin(ref limits.endDelay, 0.0, 10.0);

			limits.durationLow = Math.Round(low_duration_sum, 1, MidpointRounding.AwayFromZero);
			limits.durationHigh = Math.Round(high_duration_sum, 1, MidpointRounding.AwayFromZero);
			// amperageLow is taken from high_amp_sum (mean minus spread) and amperageHigh from
			// low_amp_sum.
			limits.amperageLow = Math.Round(high_amp_sum, 1, MidpointRounding.AwayFromZero);
			limits.amperageHigh = Math.Round(low_amp_sum, 1, MidpointRounding.AwayFromZero);
			limits.voltageLow = Math.Round(low_volt_sum, 1, MidpointRounding.AwayFromZero);
			limits.voltageHigh = Math.Round(high_volt_sum, 1, MidpointRounding.AwayFromZero);
			limits.wfsLow = Math.Round(low_wfs_sum, 0, MidpointRounding.AwayFromZero);
			limits.wfsHigh = Math.Round(high_wfs_sum, 0, MidpointRounding.AwayFromZero);

			// Each trace line logs the rounded limit beside its unrounded average, formatted with
			// the invariant culture so the decimal separator does not depend on locale.
			string trace = "WeldScoreClasses.GenerateProfileLimits {0} limits value={1} calculated value={2}";

			logger.Trace(string.Format(trace, "Start Delay", limits.startDelay.ToString(System.Globalization.
				CultureInfo.InvariantCulture), weld_start_delay_sum.ToString(System.Globalization.
				CultureInfo.InvariantCulture)));
			logger.Trace(string.Format(trace, "End Delay", limits.endDelay.
				ToString(System.Globalization.CultureInfo.InvariantCulture), weld_end_delay_sum.
				ToString(System.Globalization.CultureInfo.InvariantCulture)));
			logger.Trace(string.Format(trace, "Duration Low", limits.durationLow.
				ToString(System.Globalization.CultureInfo.InvariantCulture), low_duration_sum.
				ToString(System.Globalization.CultureInfo.InvariantCulture)));
			logger.Trace(string.Format(trace, "Duration High", limits.durationHigh.
				ToString(System.Globalization.CultureInfo.InvariantCulture), high_duration_sum.
				ToString(System.Globalization.CultureInfo.InvariantCulture)));
			logger.Trace(string.Format(trace, "Amperage Low", limits.amperageLow.
				ToString(System.Globalization.CultureInfo.InvariantCulture), high_amp_sum.
				ToString(System.Globalization.CultureInfo.InvariantCulture)));
			logger.Trace(string.Format(trace, "Amperage High", limits.amperageHigh.
				ToString(System.Globalization.CultureInfo.InvariantCulture), low_amp_sum.
				ToString(System.Globalization.CultureInfo.InvariantCulture)));
			logger.Trace(string.Format(trace, "Voltage Low", limits.voltageLow.
				ToString(System.Globalization.CultureInfo.InvariantCulture), low_volt_sum.
				ToString(System.Globalization.CultureInfo.InvariantCulture)));
			logger.Trace(string.Format(trace, "Voltage High", limits.voltageHigh.
				ToString(System.Globalization.CultureInfo.InvariantCulture), high_volt_sum.
				ToString(System.Globalization.CultureInfo.InvariantCulture)));
			logger.Trace(string.Format(trace, "WFS Low", limits.wfsLow.ToString(System.Globalization.
				CultureInfo.InvariantCulture), low_wfs_sum.ToString(System.Globalization.
				CultureInfo.InvariantCulture)));
			logger.Trace(string.Format(trace, "WFS High", limits.wfsHigh.ToString(System.Globalization.
				CultureInfo.InvariantCulture), high_wfs_sum.ToString(System.Globalization.
				CultureInfo.InvariantCulture)));
		}

		/// <summary>
		/// Population mean and standard deviation (divided by count, not count-1) over
		/// value(firstIndex..lastIndex) inclusive, computed in two passes: the mean first, then the
		/// squared deviations. The delegate lets one helper read the amperage, voltage or wfs
		/// arrays. Callers must pass lastIndex ≥ firstIndex. For example, the values 2, 4, 6 give
		/// mean 4 and stdev sqrt(8/3) ≈ 1.63.
		/// </summary>
		private static void CalculateAverageAndStdev(Func<int, double> value, int firstIndex, int lastIndex,
			out double average, out double stdev)
		{
			int count = lastIndex - firstIndex + 1;

			double sum = 0.0;
			for (int index = firstIndex; index <= lastIndex; index++)
				sum += value(index);
			average = sum / count;

			double squares = 0.0;
			for (int index = firstIndex; index <= lastIndex; index++)
			{
				double diff = value(index) - average;
				squares += diff * diff;
			}
			stdev = Math.Sqrt(squares / count);
		}

		public static void GenerateWeldScoreTraining(List<WeldScoreTrainingDataPoint> points, ref WeldScoreTrainingProfile profile)
		{
			// An empty list returns at once and leaves the profile, including valid, as it was.
			if (points.Count == 0)
				return;

			// Each state is zeroed and recomputed independently, so profile.states must already
			// hold MaxNumStates entries.
			for (int state = 0; state < WeldScoreTrainingSector.MaxNumStates; state++)
			{
				profile.states[state].execCountAvg = 0;
				profile.states[state].execCountStdev = 0;
				profile.states[state].iAvg = 0;
				profile.states[state].iStdev = 0;
				profile.states[state].iVarAvg = 0;
				profile.states[state].iVarStdev = 0;
				profile.states[state].vAvg = 0;
				profile.states[state].vStdev = 0;
				profile.states[state].vVarAvg = 0;
				profile.states[state].vVarStdev = 0;

				// execCountAvg averages over every point, zeros included. The v, i and variation
				// means cover only points where the state ran (execCount non-zero). The variation
				// term is RMS minus average.
				int activeCount = 0;
				foreach (WeldScoreTrainingDataPoint point in points)
				{
					profile.states[state].execCountAvg += point.execCount[state];
					if (point.execCount[state] != 0)
					{
						activeCount++;
						profile.states[state].vAvg += point.vAvg[state];
						profile.states[state].iAvg += point.iAvg[state];
						profile.states[state].vVarAvg += (point.vRMS[state] - point.vAvg[state]);
						profile.states[state].iVarAvg += (point.iRMS[state] - point.iAvg[state]);
					}
				}
				profile.states[state].execCountAvg /= points.Count;
				// A state that no point ran keeps zero means here and zero stdevs below.
				if (activeCount > 0)
				{
					profile.states[state].vAvg /= activeCount;
					profile.states[state].iAvg /= activeCount;
					profile.states[state].vVarAvg /= activeCount;
					profile.states[state].iVarAvg /= activeCount;
				}

				// The second pass computes population stdevs against the means just found, with
				// the same split between all points and active points.
				activeCount = 0;
				foreach (WeldScoreTrainingDataPoint point in points)
				{
					double val = point.execCount[state] - profile.states[state].execCountAvg;
					profile.states[state].execCountStdev += (val * val);
					if (point.execCount[state] != 0)
					{
						activeCount++;
						val = point.vAvg[state] - profile.states[state].vAvg;
						profile.states[state].vStdev += (val * val);
						val = (point.vRMS[state] - point.vAvg[state]) - profile.states[state].vVarAvg;
						profile.states[state].vVarStdev += (val * val);
						val = point.iAvg[state] - profile.states[state].iAvg;
						profile.states[state].iStdev += (val * val);
						val = (point.iRMS[state] - point.iAvg[state]) - profile.states[state].iVarAvg;
						profile.states[state].iVarStdev += (val * val);
					}
				}
				profile.states[state].execCountStdev = Math.Sqrt(profile.states[state].execCountStdev / points.Count);
				if (activeCount > 0)
				{
					profile.states[state].vStdev = Math.Sqrt(profile.states[state].vStdev / activeCount);
					profile.states[state].vVarStdev = Math.Sqrt(profile.states[state].vVarStdev / activeCount);
					profile.states[state].iStdev = Math.Sqrt(profile.states[state].iStdev / activeCount);
					profile.states[state].iVarStdev = Math.Sqrt(profile.states[state].iVarStdev / activeCount);
				}
			}

			// valid is set only when at least one point was processed, and GetWeldScore rejects
			// profiles without it.
			profile.valid = true;
		}

		/// <summary>
		/// Returns -1 when the point recorded no executions and -2 for an invalid profile;
		/// otherwise it returns a percentage from 0 to 100.
		/// </summary>
		public static double GetWeldScore(WeldScoreTrainingProfile trainingProfile, WeldScoreTrainingDataPoint dataPoint )
		{
			double[] v1 = new double[WeldScoreTrainingSector.MaxNumStates];
			double[] v2 = new double[WeldScoreTrainingSector.MaxNumStates];
			double[] v3 = new double[WeldScoreTrainingSector.MaxNumStates];
			double[] v4 = new double[WeldScoreTrainingSector.MaxNumStates];
			double[] v5 = new double[WeldScoreTrainingSector.MaxNumStates];

			double[] vv1 = new double[WeldScoreTrainingSector.MaxNumStates];
			double[] vv2 = new double[WeldScoreTrainingSector.MaxNumStates];
			double[] vv3 = new double[WeldScoreTrainingSector.MaxNumStates];
			double[] vv4 = new double[WeldScoreTrainingSector.MaxNumStates];
			double[] vv5 = new double[WeldScoreTrainingSector.MaxNumStates];

			if (dataPoint.totalExecCount == 0)
				return -1.0;

			if (!trainingProfile.valid)
				return -2.0;

			for (int state = 0; state < WeldScoreTrainingSector.MaxNumStates; state++)
			{
				WeldScoreTrainingState trainingState = trainingProfile.states[state];

				// A zero spread becomes 0.00001 so the division stays finite; any deviation
				// outside the band then saturates at the cap of 2.
				if (trainingState.execCountStdev == 0.0)
					trainingState.execCountStdev = 0.00001;

				double val;

				// A metric's penalty is the distance beyond the mean ± 2 stdev band, measured in
				// units of 2 stdev and clamped to 0..2. For example, with mean 10 and stdev 1, a
				// value of 13 gives (13-12)/2 = 0.5, 11 gives 0, and 20 gives 2 (clamped from 4).
				if (dataPoint.execCount[state] > trainingState.execCountAvg)
					val = dataPoint.execCount[state] - 
						(trainingState.execCountAvg + 2.0 * trainingState.execCountStdev);
				else
					val = -(dataPoint.execCount[state] - 
						(trainingState.execCountAvg - 2.0 * trainingState.execCountStdev));
				val /= 2.0 * trainingState.execCountStdev;
				if (val < 0.0)
					val = 0.0;
				if (val > 2.0)
					val = 2.0;
				v1[state] = val;

				if (trainingState.vStdev == 0.0)
					trainingState.vStdev = 0.00001;
				if (dataPoint.vAvg[state] > trainingState.vAvg)
					val = dataPoint.vAvg[state] - (trainingState.vAvg + 
						2.0 * trainingState.vStdev);
				else
					val = -(dataPoint.vAvg[state] - (trainingState.vAvg - 
						2.0 * trainingState.vStdev));
				val /= 2.0 * trainingState.vStdev;
				if (val < 0.0)
					val = 0.0;
				if (val > 2.0)
					val = 2.0;
				v2[state] = val;

				if (trainingState.iStdev == 0.0)
					trainingState.iStdev = 0.00001;
				if (dataPoint.iAvg[state] > trainingState.iAvg)
					val = dataPoint.iAvg[state] - (trainingState.iAvg + 
						2.0 * trainingState.iStdev);
				else
					val = -(dataPoint.iAvg[state] - (trainingState.iAvg - 
						2.0 * trainingState.iStdev));
				val /= 2.0 * trainingState.iStdev;
				if (val < 0.0)
					val = 0.0;
				if (val > 2.0)
					val = 2.0;
				v3[state] = val;

				// The variation metrics compare RMS minus average with the trained variation mean
				// and stdev, using the same banding.
				if (trainingState.vVarStdev == 0.0)
					trainingState.vVarStdev = 0.00001;
				if ((dataPoint.vRMS[state] - dataPoint.vAvg[state]) > trainingState.vVarAvg)
					val = (dataPoint.vRMS[state] - dataPoint.vAvg[state]) - 
						(trainingState.vVarAvg + 2.0 * trainingState.vVarStdev);
				else
					val = -((dataPoint.vRMS[state] - dataPoint.vAvg[state]) - 
						(trainingState.vVarAvg - 2.0 * trainingState.vVarStdev));
				val /= 2.0 * trainingState.vVarStdev;
				if (val < 0.0)
					val = 0.0;
				if (val > 2.0)
					val = 2.0;
				v4[state] = val;

				if (trainingState.iVarStdev == 0.0)
					trainingState.iVarStdev = 0.00001;
				if ((dataPoint.iRMS[state] - dataPoint.iAvg[state]) > trainingState.iVarAvg)
					val = (dataPoint.iRMS[state] - dataPoint.iAvg[state]) - 
						(trainingState.iVarAvg + 2.0 * trainingState.iVarStdev);
				else
					val = -((dataPoint.iRMS[state] - dataPoint.iAvg[state]) - 
						(trainingState.iVarAvg - 2.0 * trainingState.iVarStdev));
				val /= 2.0 * trainingState.iVarStdev;
				if (val < 0.0)
					val = 0.0;
				if (val > 2.0)
					val = 2.0;
				v5[state] = val;
			}

			// Penalties are weighted by how often the point executed each state, so frequently run
			// states dominate the score.
			for (int state = 0; state < WeldScoreTrainingSector.MaxNumStates; state++)
			{
				vv1[state] = dataPoint.execCount[state] * v1[state];
				vv2[state] = dataPoint.execCount[state] * v2[state];
				vv3[state] = dataPoint.execCount[state] * v3[state];
				vv4[state] = dataPoint.execCount[state] * v4[state];
				vv5[state] = dataPoint.execCount[state] * v5[state];
			}

			double d1 = 0.0;
			double d2 = 0.0;
			double d3 = 0.0;
			double d4 = 0.0;
			double d5 = 0.0;

			for (int state = 0; state < WeldScoreTrainingSector.MaxNumStates; state++)
			{
				d1 += vv1[state];
				d2 += vv2[state];
				d3 += vv3[state];
				d4 += vv4[state];
				d5 += vv5[state];
			}

			// With five metrics of at most 2 each, score = (5·total − weighted penalty) /
			// (5·total), floored at 0 and scaled by 100. For example, total 100 with penalty 50
			// gives 450/500 = 90.
			double weldScore = d1 + d2 + d3 + d4 + d5;
			weldScore = (dataPoint.totalExecCount * 5.0 - weldScore) / 
				(dataPoint.totalExecCount * 5.0);

			if (weldScore < 0.0)
				weldScore = 0.0;

			return weldScore * 100.0;
		}

		/// <summary>
		/// Overwrites startDelay and endDelay only when a scan finds a sample index scoring 70 or
		/// more; otherwise those fields keep their values. An empty list returns at once.
		/// </summary>
		public static void CalculateStartEndDelay(List<ProductionMonitoringTrainingWeld> weldList, ref ProductionMonitoringProfileLimits profileLimits)
		{
			int sampleCount = 0;
			int endCount = 0;

			if (weldList.Count <= 0)
				return;

			// quarter becomes a quarter of the shortest point list. Every loop here stops at the
			// first weld with no points, so later welds are ignored. If the first weld is empty,
			// quarter becomes 1000000/4 = 250000 and no weld is ever scored.
			int quarter = 1000000;
			for (int i = 0; i < weldList.Count && weldList[i].weldScorePoints.Count > 0; i++)
			{
				if (weldList[i].weldScorePoints.Count < quarter)
					quarter = weldList[i].weldScorePoints.Count;
			}

			quarter /= 4;		// 1/4 of the contact data

			List<WeldScoreTrainingDataPoint> wsTrainingDataSet = new List<WeldScoreTrainingDataPoint>();
			WeldScoreTrainingProfile trainingProfile = new WeldScoreTrainingProfile();

			// Training uses the middle half of each weld; for 40 points that is indices 10..29.
			for (int i = 0; i < weldList.Count && weldList[i].weldScorePoints.Count > 0; i++)
			{
				for (int j = weldList[i].weldScorePoints.Count / 4; j < weldList[i].weldScorePoints.Count - 
					weldList[i].weldScorePoints.Count / 4; j++)
				{
					wsTrainingDataSet.Add(weldList[i].weldScorePoints[j]);
				}
			}
			GenerateWeldScoreTraining(wsTrainingDataSet, ref trainingProfile);

			bool decentLimitFound = false;
			// Walks sample indices from the start and averages every weld's score at that index;
			// the first index averaging 70 or more ends the scan. Negative error returns from
			// GetWeldScore are averaged in as they are.
			for (; sampleCount < quarter; sampleCount++)
			{
				int updateResult = 0;
				double weldScore = 0.0;

				for (int j = 0; j < weldList.Count && weldList[j].weldScorePoints.Count > 0; j++)
				{
					weldScore += GetWeldScore(trainingProfile, weldList[j].weldScorePoints[sampleCount]);
					updateResult++;
				}
				if (updateResult > 0)
					weldScore /= updateResult;

				if (weldScore >= 70)
				{
					decentLimitFound = true;
					break;
				}
			}

			if (decentLimitFound)
			{
				// The delay is the sample index divided by 4.0, so index 6 gives 1.5; bounds 0.1
				// and 10.0 are passed to MakeSureWithin.
				double weld_start_delay_avg = sampleCount / 4.0;

				profileLimits.startDelay = Math.Round(weld_start_delay_avg, 1, MidpointRounding.AwayFromZero);

				GARSAREX.Functions.MakeSureWithin(ref profileLimits.startDelay, 0.1, 10.0);

				if (logger.IsTraceEnabled)
				{
					string trace = "WeldScoreClasses.CalculateStartEndDelay {0} limits value={1} calculated value={2}";

					logger.Trace(string.Format(trace, "Start Delay", profileLimits.startDelay.ToString(System.Globalization.
						CultureInfo.InvariantCulture), weld_start_delay_avg.ToString(System.Globalization.
						CultureInfo.InvariantCulture)));
				}
			}

			// The end scan is limited to what the start scan left of the quarter; if no start
			// limit was found, sampleCount equals quarter and the end scan does not run.
			quarter -= sampleCount;

			decentLimitFound = false;
			for (; endCount < quarter; endCount++)
			{
				int updateResult = 0;
				double weldScore = 0.0;

				for (int j = 0; j < weldList.Count && weldList[j].weldScorePoints.Count > 0; j++)
				{
					// Scores from the end inward: endCount 0 is each weld's last point.
					weldScore += GetWeldScore(trainingProfile, weldList[j].
						weldScorePoints[weldList[j].weldScorePoints.Count - endCount - 1]);
					updateResult++;
				}
				if (updateResult > 0)
					weldScore /= updateResult;

				if (weldScore >= 70)
				{
					decentLimitFound = true;
					break;
				}
			}

			if (decentLimitFound)
			{
				// Same scaling as the start delay, but bounded to 0.1..10.0, where
				// GenerateProfileLimits used 0.0..10.0.
				double weld_end_delay_avg = endCount / 4.0;

				profileLimits.endDelay = Math.Round(weld_end_delay_avg, 1, MidpointRounding.AwayFromZero);

				GARSAREX.Functions.MakeSureWithin(ref profileLimits.endDelay, 0.1, 10.0);

				if (logger.IsTraceEnabled)
				{
					string trace = "WeldScoreClasses.CalculateStartEndDelay {0} limits value={1} calculated value={2}";

					logger.Trace(string.Format(trace, "End Delay", profileLimits.endDelay.ToString(System.Globalization.
						CultureInfo.InvariantCulture), weld_end_delay_avg.ToString(System.Globalization.
						CultureInfo.InvariantCulture)));
				}
			}
		}
		/// <summary>
		/// Shared NLog logger for the trace output of both limit methods.
		/// </summary>
		private static Logger logger = LogManager.GetCurrentClassLogger();
	}

	/// <summary>
	/// enObj and pmObj default to -1 until a caller assigns them.
	/// </summary>
	public sealed class PowerWaveManagerWeldScoreModule
	{
		public int enObj { get; set; } = -1;
		public int pmObj { get; set; } = -1;
		public ushort ssn { get; set; }
		public string moduleName { get; set; }

		/// <summary>
		/// enObj must be set first; this reads its class name, plus the EnergyCorrectedSSN short
		/// attribute through the shared GARSAREX connection.
		/// </summary>
		public void ReadFromMachine()
		{
			moduleName = ReadGeneral.GetClassName(enObj);
			ssn = GARSAREXHelper.BLConnection.ReadShortAttribute(enObj, GARSAREX.ArcLink.Attributes.General.EnergyCorrectedSSN);
		}
	}
}
