namespace SX2000Event
{
	// AOイベント グリッドの言語テキスト番号 (get_exGridF / get_exGridCH / get_exGridCtrl)
	enum EnumGridType
	{
		Head = 0,
		Name = 1,
		Function = 2,
		Content = 3,
	}

	// AOイベント グリッドの列番号
	enum EnumGridColumn
	{
		KeyName = 0,
		Function = 1,
		Contents1 = 2,
		Contents2 = 3,
	}

	// ローカル入力グリッドの列番号 (1列目が名称、以降がゾーン)
	enum EnumGridColumnLocal
	{
		KeyName = 0,
	}

	// ローカル入力グリッドの行番号
	enum EnumAOLocalRow
	{
		Row1 = 0,
		Row2 = 1,
	}

	// RM 物理スイッチの行番号
	enum EnumRMPhysicalSW
	{
		EMERGENCY = 0,
		SYSTEM1 = 1,
		SYSTEM2 = 2,
		SYSTEM3 = 3,
	}

	// RM 物理スイッチの行数 (これ以降が自由キー)
	enum EnumRMPhysicalSWMax
	{
		DispMax = 4,
	}

	// RMUnit.cmbType のテキスト番号
	enum EnumRMS200Type
	{
		General = 0,
		Emergent = 1,
		Floor = 2,
	}

	// RMUnit.Info のテキスト番号
	enum EnumUnitInfo
	{
		AI = 0,
		CH = 1,
		RM = 2,
	}

	// RMUnit.RowTitles のテキスト番号
	enum EnumRowTitle
	{
		Mode = 1,
	}
}
