#region


#endregion

namespace SX2000Basic {
	/// <summary>
	/// Explicit values 0–2 let the choice be stored or compared as integers.
	/// </summary>
	public enum EnumResetDialog {
		NoDialog = 0, //No Dialog and No reset
		NoChangeReset = 1, //NoChange and Reset
		ChangeReset = 2, //Change anc Reset
	}
}
