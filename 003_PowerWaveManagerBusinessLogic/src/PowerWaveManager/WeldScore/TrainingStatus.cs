#region Using Directives



#endregion Using Directives
namespace PowerWaveManager.WeldScore
{
	#region Enumerators for managing Learn mode with TBI

	/// <summary>
	///  TrainingStatus Enumerates the Possible Statuses of a training operation
	/// </summary>
	/// Training Operation is setting a set of weld parameters for reference values for use with Weld Score
	/// Possilbe Statuses are ...
	/// <remarks>
	/// <para> NotTraining      = 0 </para>
	/// <para> WaitForWeldStart = 1 </para>
	/// <para> WaitForWeldComplete = 2 </para>
	/// <para> UploadingWeldData = 3 </para>
	/// </remarks>
	public enum TrainingStatus
	{
		NotTraining = 0,
		WaitForWeldStart = 1,
		WaitForWeldComplete = 2,
		UploadingWeldData = 3,
		// Names the PowerWaveManager screens use.
		WaitingForWeldStart = WaitForWeldStart,
		WaitingForWeldEnd = WaitForWeldComplete,
		Acquiring = UploadingWeldData,
	}
	#endregion Enumerators for managing Learn mode with TBI
}
