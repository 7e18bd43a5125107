namespace SX2000Data
{
	/// <summary>
	/// 履歴表示 変換テーブル
	/// Index tables from the coded fields of a log record (kind, equipment, factor, function)
	/// into the text lists of HistoryLang and FunctionLang. The sizes follow the bounds checks of
	/// their lookups. -1 means "no text". Only the entries that the code itself fixes are set
	/// (mode functions, reset actions); the rest of the device's code tables are not known.
	/// </summary>
	public static class HistoryLangTbl
	{
		// [kind index (GetKindIndex), equip]
		public static readonly int[,] Equipment = New(12, 9);
		public static readonly int[,] Address = New(12, 9);
		// [kind, equip] / 故障 [equip, factor]
		public static readonly int[,] Factor = New(11, 9);
		public static readonly int[,] Factor_Fail = New(9, 11);

		// [equip, function] / 故障 [equip, factor, function]
		public static readonly int[,] Function_RM = New(1, 20);
		public static readonly int[,] Function_SM = New(4, 17);
		public static readonly int[,] Function_AI = New(4, 17);
		public static readonly int[,] Function_AO = New(5, 17);
		public static readonly int[,] Function_CI = New(1, 17);
		// Mode codes 0-3, 16, 32, 255 (FunctionLang maps 16, 32, 255 to columns 4, 5, 6):
		// Normal, Power failure(N), Emergency, Power failure(E), Data abnormality, Maintenance,
		// Initialization.
		public static readonly int[,] Function_Mode = { { 24, 25, 26, 27, 28, 94, 29 } };
		public static readonly int[,] Function_Update = New(1, 4);
		public static readonly int[,] Function_PC = New(1, 18);
		public static readonly int[,,] Function_Fail = New(9, 11, 5);

		public static readonly int[,] Contents1_RM = New(1, 20);
		public static readonly int[,] Contents1_SM = New(4, 17);
		public static readonly int[,] Contents1_AI = New(4, 17);
		public static readonly int[,] Contents1_AO = New(5, 17);
		public static readonly int[,] Contents1_CI = New(1, 17);
		public static readonly int[,] Contents1_PC = New(1, 18);
		public static readonly int[,,] Contents1_Fail = New(9, 11, 5);

		public static readonly int[,] Contents2_RM = New(1, 20);
		public static readonly int[,] Contents2_SM = New(4, 17);
		public static readonly int[,] Contents2_AI = New(4, 17);
		public static readonly int[,] Contents2_AO = New(5, 17);
		public static readonly int[,] Contents2_CI = New(1, 17);
		public static readonly int[,] Contents2_PC = New(1, 18);

		public static readonly int[,] Action_RM = New(1, 20);
		public static readonly int[,] Action_SM = New(4, 17);
		public static readonly int[,] Action_AI = New(4, 17);
		public static readonly int[,] Action_AO = New(5, 17);
		public static readonly int[,] Action_CI = New(1, 17);
		public static readonly int[,] Action_Update = New(1, 4);
		public static readonly int[,] Action_Config = New(6, 1);
		// Reset: action codes 0-4 give Power on reset ... Remote reset (entries 14-18).
		public static readonly int[,] Action_Reset = { { 14 } };
		public static readonly int[,,] Action_Fail = New(9, 11, 5);

		private static int[,] New(int n1, int n2)
		{
			int[,] tbl = new int[n1, n2];
			for (int i = 0; i < n1; i++)
				for (int j = 0; j < n2; j++)
					tbl[i, j] = -1;
			return tbl;
		}

		private static int[,,] New(int n1, int n2, int n3)
		{
			int[,,] tbl = new int[n1, n2, n3];
			for (int i = 0; i < n1; i++)
				for (int j = 0; j < n2; j++)
					for (int k = 0; k < n3; k++)
						tbl[i, j, k] = -1;
			return tbl;
		}
	}
}
