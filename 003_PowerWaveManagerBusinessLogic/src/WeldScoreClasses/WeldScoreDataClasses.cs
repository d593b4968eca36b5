/*
 * Data holders for weld-score training: a per-state sample record with a fixed binary layout, and
 * a profile of per-state statistics with reset and copy logic. Both size their arrays by
 * WeldScoreTrainingSector.MaxNumStates.
 */
namespace PowerWaveManager.BusinessLogic.WeldScoreClasses
{
	// used during training to record the training data on the machine
	public class WeldScoreTrainingDataPoint
	{
		/// <summary>
		/// When totalExecCount is zero, GetWeldScore returns -1; otherwise it forms the score's
		/// denominator.
		/// </summary>
		public uint totalExecCount = 0;
		public uint[] execCount;
		public double[] vAvg;
		public double[] vRMS;
		public double[] iAvg;
		public double[] iRMS;

		public WeldScoreTrainingDataPoint()
		{
			execCount = new uint[WeldScoreTrainingSector.MaxNumStates];
			vAvg = new double[WeldScoreTrainingSector.MaxNumStates];
			vRMS = new double[WeldScoreTrainingSector.MaxNumStates];
			iAvg = new double[WeldScoreTrainingSector.MaxNumStates];
			iRMS = new double[WeldScoreTrainingSector.MaxNumStates];
		}

		/// <summary>
		/// The layout is totalExecCount, then for each state execCount, vAvg, vRMS, iAvg and iRMS,
		/// which is 4 + MaxNumStates × 36 bytes; LoadFromStream must read in the same order.
		/// </summary>
		public void WriteToStream(System.IO.BinaryWriter w)
		{
			w.Write(totalExecCount);
			for (int i = 0; i < WeldScoreTrainingSector.MaxNumStates; i++)
			{
				w.Write(execCount[i]);
				w.Write(vAvg[i]);
				w.Write(vRMS[i]);
				w.Write(iAvg[i]);
				w.Write(iRMS[i]);
			}
		}

		/// <summary>
		/// Fills the arrays the constructor allocated, so the stream must have been written with
		/// the same MaxNumStates.
		/// </summary>
		public void LoadFromStream(System.IO.BinaryReader r)
		{
			totalExecCount = r.ReadUInt32();
			for (int i = 0; i < WeldScoreTrainingSector.MaxNumStates; i++)
			{
				execCount[i] = r.ReadUInt32();
				vAvg[i] = r.ReadDouble();
				vRMS[i] = r.ReadDouble();
				iAvg[i] = r.ReadDouble();
				iRMS[i] = r.ReadDouble();
			}
		}
	}
		
	public class WeldScoreTrainingProfile
	{
		/// <summary>
		/// valid is set by GenerateWeldScoreTraining; delete is only copied and reset here.
		/// </summary>
		public bool valid = false;
		public WeldScoreTrainingState[] states;
		public bool delete = false;
	
		public WeldScoreTrainingProfile()
		{
			Init();
		}

		public WeldScoreTrainingProfile(WeldScoreTrainingProfile other)
		{
			CopyProfile(other);
		}

		/// <summary>
		/// A null source resets this profile to empty and invalid instead of throwing.
		/// </summary>
		public void CopyProfile(WeldScoreTrainingProfile other)
		{
			if (other == null)
			{
				Init();
				return;
			}

			CopyFrom(other);
		}

		/// <summary>
		/// Keeps an existing states array and replaces each slot with a fresh state.
		/// </summary>
		private void Init()
		{
			valid = false;
			delete = false;
			if (states == null)
				states = new WeldScoreTrainingState[WeldScoreTrainingSector.MaxNumStates];

			for (int state = 0; state < states.Length; state++)
			{
				states[state] = new WeldScoreTrainingState();
			}
		}

		/// <summary>
		/// Each state is rebuilt through its copy constructor; other.states needs at least as many
		/// entries as this array.
		/// </summary>
		private void CopyFrom(WeldScoreTrainingProfile other)
		{
			valid = other.valid;
			delete = other.delete;
			if (states == null)
				states = new WeldScoreTrainingState[WeldScoreTrainingSector.MaxNumStates];

			for (int state = 0; state < states.Length; state++)
			{
				states[state] = new WeldScoreTrainingState(other.states[state]);
			}
		}
	}
}
