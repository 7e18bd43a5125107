namespace SX2000Ctrl
{
	/// <summary>
	/// Control shown by ExGridCombineCell. TextBox, Combo/ComboBox and Check are the names the
	/// unit pages use; Label is a text cell that the pages always make read-only (drawn flat).
	/// </summary>
	public enum EnumExGridCtrlType
	{
		TypeExTextBox = 0,
		TypeExComboBox = 1,
		TypeCheckBox = 2,

		TextBox = TypeExTextBox,
		Label = TypeExTextBox,
		Combo = TypeExComboBox,
		ComboBox = TypeExComboBox,
		Check = TypeCheckBox,
	}
}
