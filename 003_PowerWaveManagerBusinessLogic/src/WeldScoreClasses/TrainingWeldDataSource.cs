#region Using Directives







#endregion Using Directives
namespace PowerWaveManager.BusinessLogic.WeldScoreClasses
{
	#region TrainingWeldDataSource

	/// <summary>
	/// FromMachine is implicitly 1; the values follow an outside definition, so they must not be
	/// renumbered.
	/// </summary>
	public enum TrainingWeldDataSource	// from a TBI Define
	{
		FromFile = 0,
		FromMachine,
		// Names the PowerWaveManager screens use.
		File = FromFile,
		Machine = FromMachine,
	}
	#endregion TrainingWeldDataSource
}
