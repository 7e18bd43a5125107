namespace SX2000Ctrl
{
	/// <summary>
	/// How a read-only grid cell is drawn.
	///   Hidden: the read-only state is not shown; the control is drawn as usual (a button drawn
	///           disabled, a check box with its mark, a text or combo box). It is the zero value,
	///           which every cell starts with.
	///   Flat:   only the text, without the control (a check box draws nothing).
	///   Space:  nothing but the cell background.
	/// The other names are the ones the setting screens use, each mapped by what its call site
	/// wants.
	/// </summary>
	public enum EnumReadOnlyDisplayMode
	{
		Hidden = 0,
		Flat = 1,
		Space = 2,

		// drawn as the normal (locked) control
		None = Hidden,
		Normal = Hidden,
		NORMAL = Hidden,
		READ_ONLY_NORMAL = Hidden,
		READ_ONLY_CENTER = Hidden,
		White = Hidden,
		LightGray = Hidden,
		Gray = Hidden,
		GrayView = Hidden,
		Color = Hidden,
		Brightness = Hidden,
		Enable = Hidden,
		Enabled = Hidden,
		Highlight = Hidden,
		Gradation = Hidden,
		WithGradient = Hidden,
		ReadOnlyForColor = Hidden,
		DisplayOnlyNow = Hidden,
		MessageDisable = Hidden,
		DropdownList = Hidden,
		ControlPanel = Hidden,
		StandardControl = Hidden,
		GridReadOnly = Hidden,
		PtnGrid = Hidden,
		DisableButton_Readonly = Hidden,
		WhenReadOnly = Hidden,
		WhenDisable = Hidden,

		// text only
		Label = Flat,
		Text = Flat,
		DisplayText = Flat,
		SimpleLabel = Flat,
		ONLY_ITEM = Flat,
		SelectedColor = Flat,
		Visible = Flat,

		// blank
		ON = Space,
		BlankEdit = Space,
		NoView = Space,
		Invisible = Space,
	}
}
