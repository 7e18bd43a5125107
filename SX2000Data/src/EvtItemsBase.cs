/*
 * Builds, from one SX2000SM configuration, the set of event functions it supports, along with the
 * allowed codes and display names of each function's first and second content parameter. It then
 * answers lookups between function codes, list positions, content codes, names and default values.
 * The constructor walks FuncCodes and keeps each code that IsValidFunc accepts. For each kept code
 * it appends one code list and one name list per content parameter, chosen through
 * GetFuncContents1/2 and filled by GetContentsCodeList/GetContentsNameList. The six member lists
 * are filled only in the constructor and stay index-aligned by function. Most lookups fall back to
 * position 0 when a function or code is not found.
 */
using System;
using System.Collections;

namespace SX2000Data
{
	/// <summary>
	/// EvtItemsBase の概要の説明です。
	/// </summary>
	public class EvtItemsBase : IDisposable
	{
		/// <summary>
		/// Function codes stored as bytes in m_ValidFuncCodes and passed as the func argument
		/// everywhere below; the values also serve as switch labels in IsValidFunc, GetFuncName and
		/// the two contents mappers.
		/// </summary>
		public enum FUNCTION : byte
		{
			None			= 0,	// なし
			Working			= 1,	// 稼働
			Bgm				= 2,	// 背景音楽
			VolumePulse		= 3,	// 放送音量パルス制御
			Time			= 4,	// 放送時区
			SurvAck			= 5,	// 火災解除
			SurvReset		= 6,	// 火災復旧
			SurvIn			= 7,	// 火災受付
			EmarStart		= 8,	// 全火災受付
			EmarPtnStop		= 9,	// 全火災ﾊﾟﾀｰﾝ停止
			EmarStop		= 10,	// 全火災停止
			EmarPhase		= 11,	// 全火災区分
			EmarRecover		= 12,	// 全火災復旧
			VolumeLevel		= 13,	// 放送音量ﾚﾍﾞﾙ制御
			Channel			= 14,	// ﾁｬﾈﾙ切換
			WorkingPulse	= 15,	// 稼働パルス
		}

		/// <summary>
		/// Kind of value a function's content parameter takes; GetContentsCodeList and
		/// GetContentsNameList turn each kind into the list of allowed codes and the matching
		/// display names.
		/// </summary>
		public enum CONTENTS
		{
			None			= 0,	// なし
			PagePattern		= 1,	// ﾍﾟｰｼﾞﾝｸﾞ
			BGMPattern		= 2,	// ﾊﾞｯｸｸﾞﾗｳﾝﾄﾞﾐｭｰｼﾞｯｸﾊﾟﾀｰﾝ
			ZonePattern		= 3,	// 放送区
			EmrPattern		= 4,	// 全火災区分
			CtrlPattern		= 5,	// 装置制御
			FailPattern		= 6,	// 故障ﾊﾟﾀｰﾝ
			EmrSequence		= 7,	// 全火災放送ｼｰｹﾝｽ
			EvMsg			= 8,	// ｲﾍﾞﾝﾄﾒｯｾｰｼﾞ
			ZoneSelect		= 9,	// 放送区選択
			Volume1			= 10,	// 音量(dB)
			Volume2			= 11,	// 音量(%)
			ZoneIndividual	= 12,	// 放送区(個別)
			FailerInput		= 13,	// 故障入力
			EmrStop			= 14,	// 全火災放送種別
			PageEvMsg		= 15,	// ﾍﾟｰｼﾞﾝｸﾞ緊急ﾒｯｾｰｼﾞ
			RM				= 16	// 録音放送
		}

		/// <summary>
		/// The constructor calls virtual members (FuncCodes, IsValidFunc, GetFuncName,
		/// GetFuncContents1/2), so a derived class's overrides run here before that class's own
		/// constructor body, and they must not depend on fields it has not set yet.
		/// </summary>
		public EvtItemsBase(SX2000SM sm)
		{
			int	i;
			CONTENTS	cont;

			// Six parallel lists: entry k of each belongs to the k-th accepted function, and the
			// four contents lists hold one inner ArrayList per function rather than flat values.
			m_ValidFuncCodes		= new ArrayList();
			m_ValidFuncNames		= new ArrayList();
			m_ValidContents1Codes	= new ArrayList();
			m_ValidContents1Names	= new ArrayList();
			m_ValidContents2Codes	= new ArrayList();
			m_ValidContents2Names	= new ArrayList();

			for (i=0; i<FuncCodes.Length; i++)
			{
				// Functions rejected here get no entry in any list, so every later IndexOf(func)
				// on them returns -1.
				if ( IsValidFunc(FuncCodes[i],sm) == true )
				{
					m_ValidFuncCodes.Add(FuncCodes[i]);
					m_ValidFuncNames.Add(GetFuncName(FuncCodes[i]));

					// Each content list is added even when the kind is None (an empty list),
					// keeping all six lists the same length so one function index addresses all of
					// them.
					cont = GetFuncContents1(FuncCodes[i]);
					m_ValidContents1Codes.Add( GetContentsCodeList(cont,sm) );
					m_ValidContents1Names.Add( GetContentsNameList(cont,sm) );

					cont = GetFuncContents2(FuncCodes[i]);
					m_ValidContents2Codes.Add( GetContentsCodeList(cont,sm) );
					m_ValidContents2Names.Add( GetContentsNameList(cont,sm) );
				}
			}

			return;
		}

		/// <summary>
		/// 有効機能コード一覧を取得する
		/// </summary>
		/// <value>処理結果</value>
		public ArrayList ValidFuncCodes
		{
			get {	return m_ValidFuncCodes;	}
		}

		/// <summary>
		/// 有効機能名称一覧を取得する
		/// </summary>
		/// <value>処理結果</value>
		public ArrayList ValidFuncNames
		{
			get {	return m_ValidFuncNames;	}
		}

		/// <summary>
		/// 有効機能内容①コード一覧を取得する
		/// </summary>
		/// <value>処理結果</value>
		public ArrayList ValidContents1Codes
		{
			get {	return m_ValidContents1Codes;	}
		}

		/// <summary>
		/// 有効機能内容①名称一覧を取得する
		/// </summary>
		/// <value>処理結果</value>
		public ArrayList ValidContents1Names
		{
			get {	return m_ValidContents1Names;	}
		}

		/// <summary>
		/// 有効機能内容②コード一覧を取得する
		/// </summary>
		/// <value>処理結果</value>
		public ArrayList ValidContents2Codes
		{
			get {	return m_ValidContents2Codes;	}
		}

		/// <summary>
		/// 有効機能内容②名称一覧を取得する
		/// </summary>
		/// <value>処理結果</value>
		public ArrayList ValidContents2Names
		{
			get {	return m_ValidContents2Names;	}
		}

		/// <summary>
		/// 有効機能内容①を機能から取得する
		/// </summary>
		/// <value>処理結果</value>
		public int Contents1FromIndex(byte func, int index)
		{
			int				funcidx;
			int				ret;
			ArrayList		list;

			funcidx = m_ValidFuncCodes.IndexOf(func);
			if ( funcidx == -1 )
			{
				funcidx = 0;
			}

			ret = 0;

			// Guards the case where no function was accepted at all, so position 0 does not exist.
			if ( funcidx >= this.m_ValidContents1Codes.Count )
			{
				return ret;
			}

			list = (ArrayList)m_ValidContents1Codes[funcidx];

			// The default is computed first and only replaced when index points inside the list.
			ret = InitialContents1(func);
			if ( index < list.Count )
			{
				ret  = (int)list[index];
			}

			return ret;
		}

		/// <summary>
		/// 有効機能内容②を機能から取得する
		/// </summary>
		/// <value>処理結果</value>
		public int Contents2FromIndex(byte func, int index)
		{
			int				funcidx;
			int				ret;
			ArrayList		list;

			funcidx = m_ValidFuncCodes.IndexOf(func);
			if ( funcidx == -1 )
			{
				funcidx = 0;
			}

			ret = 0;

			if ( funcidx >= this.m_ValidContents1Codes.Count )
			{
				return ret;
			}

			list = (ArrayList)m_ValidContents2Codes[funcidx];

			ret = InitialContents2(func);
			if ( index < list.Count )
			{
				ret  = (int)list[index];
			}

			return ret;
		}

		/// <summary>
		/// 機能から有効機能一覧のインデックスを取得する
		/// </summary>
		/// <value>処理結果</value>
		public int IndexOfFunc(byte func)
		{
			int ret;
			ret = m_ValidFuncCodes.IndexOf(func);
			if ( ret == -1 )
			{
				ret = 0;
			}
			return ret;
		}

		/// <summary>
		/// 機能と内容から有効機能内容①一覧のインデックスを取得する
		/// </summary>
		/// <value>処理結果</value>
		public int IndexOfContents1(byte func, short detail)
		{
			int		idxfunc, ret;

			idxfunc = m_ValidFuncCodes.IndexOf(func);
			if ( idxfunc == -1 )
			{
				idxfunc = 0;
			}
			if ( idxfunc >= this.m_ValidContents1Codes.Count )
			{
				return 0;
			}

			ret = ((ArrayList)this.m_ValidContents1Codes[idxfunc]).IndexOf((int)detail);
			if ( ret == -1 )
			{
				ret = 0;
			}

			return ret;
		}

		/// <summary>
		/// 機能と内容から有効機能内容②一覧のインデックスを取得する
		/// </summary>
		/// <value>処理結果</value>
		public int IndexOfContents2(byte func, short ctrl)
		{
			int		idxfunc, ret;
			idxfunc = m_ValidFuncCodes.IndexOf(func);
			if ( idxfunc == -1 )
			{
				idxfunc = 0;
			}
			if ( idxfunc >= this.m_ValidContents2Codes.Count )
			{
				return 0;
			}

			ret = ((ArrayList)this.m_ValidContents2Codes[idxfunc]).IndexOf((int)ctrl);
			if ( ret == -1 )
			{
				ret = 0;
			}

			return ret;
		}

		/// <summary>
		/// 機能①コードから初期値を取得する
		/// </summary>
		/// <value>処理結果</value>
		public int InitialContents1(byte func)
		{
			int	idxfunc;
			idxfunc = m_ValidFuncCodes.IndexOf(func);
			if ( idxfunc == -1 )
			{
				idxfunc = 0;
			}
			if ( idxfunc >= this.m_ValidContents1Codes.Count )
			{
				return 0;
			}

			return InitialContents(GetFuncContents1(func),(ArrayList)this.m_ValidContents1Codes[idxfunc]);
		}

		/// <summary>
		/// 機能②コードから初期値を取得する
		/// </summary>
		/// <value>処理結果</value>
		public int InitialContents2(byte func)
		{
			int	idxfunc;
			idxfunc = m_ValidFuncCodes.IndexOf(func);
			if ( idxfunc == -1 )
			{
				idxfunc = 0;
			}
			if ( idxfunc >= this.m_ValidContents1Codes.Count )
			{
				return 0;
			}

			return InitialContents(GetFuncContents2(func),(ArrayList)this.m_ValidContents2Codes[idxfunc]);
		}

		/// <summary>
		/// 指定以外選択不可の機能かを取得する
		/// </summary>
		/// <value>処理結果</value>
		public bool IsNoSelectContents2(byte func, short detail)
		{
			bool IsNoSel;
			int	 Index;
		
			IsNoSel = false;

			Index = IndexOfContents1(func, detail);
			switch (GetFuncContents1(func))
			{
				case CONTENTS.BGMPattern:
				case CONTENTS.ZonePattern:
				case CONTENTS.ZoneSelect:
				case CONTENTS.ZoneIndividual:
					if (Index == 0)
					{
						IsNoSel = true;
					}
					break;
				case CONTENTS.EvMsg:
					if ( detail == 0 )
					{
						IsNoSel = true;
					}
					break;
			}

			return	IsNoSel;
		}

		/// <summary>
		/// 機能内容①名称を入力インデックスから取得する
		/// </summary>
		/// <value>処理結果</value>
		public string GetContents1Name(byte func, short detail)
		{
			int			idxfunc, i;
			string		ret;
			ArrayList	list;
	
			idxfunc = m_ValidFuncCodes.IndexOf(func);
			if ( idxfunc == -1 )
			{
				idxfunc = 0;
			}

			ret = "";

			i = IndexOfContents1(func,detail);

			if (idxfunc < m_ValidContents1Names.Count)
			{
				list = (ArrayList)m_ValidContents1Names[idxfunc];
				if ( i < list.Count )
				{
					ret = (string)list[i];
				}
			}

			return ret;
		}

		/// <summary>
		/// 機能内容②名称を入力インデックスから取得する
		/// </summary>
		/// <value>処理結果</value>
		public string GetContents2Name(byte func, short detail, short output)
		{
			int			idxfunc, i;
			string		ret;
			ArrayList	list;

			idxfunc = m_ValidFuncCodes.IndexOf(func);
			if ( idxfunc == -1 )
			{
				idxfunc = 0;
			}

			ret = "";

			i = IndexOfContents2(func,output);

			if (idxfunc < m_ValidContents1Names.Count)
			{
				list = (ArrayList)m_ValidContents2Names[idxfunc];

				int	idxDetail;
				bool	noSel;
				idxDetail = IndexOfContents1(func,detail);
				noSel = false;

				switch (GetFuncContents1(func))
				{
					case CONTENTS.BGMPattern:		// ﾊﾞｯｸｸﾞﾗｳﾝﾄﾞﾐｭｰｼﾞｯｸﾊﾟﾀｰﾝ
					case CONTENTS.ZonePattern:		// 放送区
					case CONTENTS.ZoneSelect:		// 放送区選択
					case CONTENTS.ZoneIndividual:	// 放送区(個別)
						if (idxDetail == 0)
						{
							noSel = true;
						}
						break;
					case CONTENTS.EvMsg:			// ｲﾍﾞﾝﾄﾒｯｾｰｼﾞ
						if (detail == 0)
						{
							noSel = true;
						}
						break;
				}

				if ( !noSel && i < list.Count )
				{
					ret = (string)list[i];
				}

			}

			return ret;
		}
	
		/// <summary>
		/// 機能内容①の妥当性を取得する
		/// </summary>
		/// <value>処理結果</value>
		public bool IsValidFunctionValue(byte func, short detail)
		{
			ArrayList	list;
			int idx,idxfunc;
			idxfunc = m_ValidFuncCodes.IndexOf(func);
			if ( idxfunc != -1 )
			{
				if ( GetFuncContents1(func) == CONTENTS.None )
				{
					return true;
				}

				list = ((ArrayList)m_ValidContents1Codes[idxfunc]);
				idx = list.IndexOf((int)detail);
				if ( idx != -1 )
				{
					return true;
				}

				idx = list.IndexOf(0);
				if ( idx != -1 )
				{
					return true;
				}
			}
			return false;
		}

		// 機能だけ
		public bool IsValidFunctionValue(byte func)
		{
			int idxfunc;
			idxfunc = m_ValidFuncCodes.IndexOf(func);
			if ( idxfunc != -1 )
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// ③の妥当性を取得する
		/// </summary>
		/// <value>処理結果</value>
		public bool IsValidContents1Value(byte func, short detail)
		{
			int		idxfunc;

			idxfunc = m_ValidFuncCodes.IndexOf(func);
			if ( idxfunc != -1 )
			{
				if ( GetFuncContents1(func) == CONTENTS.None )
				{
					if ( detail == 0 )
					{
						return true;
					}
				}

				idxfunc = m_ValidFuncCodes.IndexOf(func);
				if ( idxfunc == -1 )
				{
					idxfunc = 0;
				}

				if ( ((ArrayList)m_ValidContents1Codes[idxfunc]).IndexOf((int)detail) != -1 )
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// ④の妥当性を取得する
		/// </summary>
		/// <value>処理結果</value>
		public bool IsValidContents2Value(byte func, short detail, short ctrl)
		{
			int			idxfunc;

			idxfunc = m_ValidFuncCodes.IndexOf(func);
			if ( idxfunc != -1 )
			{
				if ( GetFuncContents2(func) == CONTENTS.None )
				{
					if ( ctrl == 0 )
					{
						return true;
					}
				}

				if (!IsNoSelectContents2(func,detail))
				{
					idxfunc = m_ValidFuncCodes.IndexOf(func);
					if ( idxfunc == -1 )
					{
						idxfunc = 0;
					}
					
					if ( ((ArrayList)m_ValidContents2Codes[idxfunc]).IndexOf((int)ctrl) != -1 )
					{
						return true;
					}
				}
			}
			return false;
		}
	
		/// <summary>
		/// Function codes the constructor considers, in the order they will appear in the valid
		/// lists; the base class offers only None, and derived classes override it to offer more.
		/// </summary>
		public virtual byte[] FuncCodes
		{
			get	{	
				byte[]	ret = {
								(byte)FUNCTION.None,		// なし
							  };
				return ret;
			}
		}

		/// <summary>
		/// Decides from the configuration whether a function can be offered. Some cases are
		/// unconditional. Others depend on pattern queries made with argument 0, on the Basic
		/// CommonSurv/CommonEmer flags equal to 1, or on whether the emergency sequence patterns
		/// report a valid pattern. Codes outside the switch stay false.
		/// </summary>
		public virtual bool IsValidFunc(byte func, SX2000SM sm)
		{
			bool	valid;

			valid = false;
			
			switch (func)
			{
				case (byte)FUNCTION.None:				// なし
					valid = true;
					break;
				case (byte)FUNCTION.Working:			// 稼働
				case (byte)FUNCTION.WorkingPulse:		// 稼働ﾊﾟﾙｽ
					if (sm.IsValidPagePtn(0) == true || sm.IsValidCtrlPtn(0) == true) valid = true;
					break;
				case (byte)FUNCTION.Bgm:				// 背景音楽
					if (sm.IsValidBGMPtn(0) == true) valid = true;
					break;
				case (byte)FUNCTION.VolumePulse:		// 放送音量パルス制御
				case (byte)FUNCTION.VolumeLevel:		// 放送音量ﾚﾍﾞﾙ制御
					if (sm.IsValidZonePtn(0) == true) valid = true;
					break;
				case (byte)FUNCTION.Time:				// 放送時区
					valid = true;
					break;
				case (byte)FUNCTION.SurvAck:			// 火災解除
				case (byte)FUNCTION.SurvReset:			// 火災復旧
				case (byte)FUNCTION.SurvIn:				// 火災受付
					if (sm.Basic.CommonSurv == 1) valid = true;
					break;
				case (byte)FUNCTION.EmarStart:			// 全火災受付
				case (byte)FUNCTION.EmarRecover:		// 全火災復旧
					if (sm.Basic.CommonEmer == 1) valid = true;
					break;
				case (byte)FUNCTION.EmarPtnStop:		// 全火災ﾊﾟﾀｰﾝ停止
					if (sm.Basic.CommonEmer == 1 && sm.Pattern.EMSeqZone.IsValidPattern()) valid = true;
					break;
				case (byte)FUNCTION.EmarStop:			// 全火災停止
				case (byte)FUNCTION.EmarPhase:			// 全火災区分
					if (sm.Basic.CommonEmer == 1 && sm.Pattern.EMSeqSound.IsValidPattern()) valid = true;
					break;
				case (byte)FUNCTION.Channel:			// ﾁｬﾈﾙ切換
					valid = true;
					break;
			}

			return valid;
		}

		/// <summary>
		/// Display name from the current language's function table; a code outside the switch
		/// returns null, which the constructor stores as the name.
		/// </summary>
		public virtual string	GetFuncName(byte func)
		{
			string	name;

			name = null;
			
			Lang	lang;
			lang = Language.Current;

			switch (func)
			{
				case (byte)FUNCTION.None:
					name = lang.Func[(int)LangFunc.NONE].Text;				// なし
					break;
				case (byte)FUNCTION.Working:
					name = lang.Func[(int)LangFunc.WORK].Text;				// 稼働
					break;
				case (byte)FUNCTION.Bgm:
					name = lang.Func[(int)LangFunc.BGMP].Text;				// 背景音楽
					break;
				case (byte)FUNCTION.VolumePulse:
					name = lang.Func[(int)LangFunc.VADJP].Text;				// 放送音量パルス制御
					break;
				case (byte)FUNCTION.Time:
					name = lang.Func[(int)LangFunc.TIME].Text;				// 放送時区
					break;
				case (byte)FUNCTION.SurvAck:
					name = lang.Func[(int)LangFunc.FAIRC].Text;				// 火災解除
					break;
				case (byte)FUNCTION.SurvReset:
					name = lang.Func[(int)LangFunc.FAIRE].Text;				// 火災復帰
					break;
				case (byte)FUNCTION.SurvIn:
					name = lang.Func[(int)LangFunc.FAISU].Text;				// 火災受付
					break;
				case (byte)FUNCTION.EmarStart:
					name = lang.Func[(int)LangFunc.EMGST].Text;				// 全火災受付
					break;
				case (byte)FUNCTION.EmarPtnStop:
					name = lang.Func[(int)LangFunc.EMGSTOP].Text;			// 全火災パターン停止
					break;
				case (byte)FUNCTION.EmarStop:
					name = lang.Func[(int)LangFunc.EMGSEQSTOP].Text;		// 全火災停止
					break;
				case (byte)FUNCTION.EmarPhase:
					name = lang.Func[(int)LangFunc.EMGFUNC].Text;			// 全火災区分
					break;
				case (byte)FUNCTION.EmarRecover:
					name = lang.Func[(int)LangFunc.EMGED].Text;				// 全火災復旧
					break;
				case (byte)FUNCTION.VolumeLevel:
					name = lang.Func[(int)LangFunc.RDMVADJM].Text;			// 放送音量レベル制御
					break;
				case (byte)FUNCTION.Channel:
					name = lang.Func[(int)LangFunc.WCHANGE].Text;			// チャネル切換
					break;
				case (byte)FUNCTION.WorkingPulse:
					name = lang.Func[(int)LangFunc.WPULSE].Text;			// 稼働パルス
					break;
			}

			return name;
		}

		/// <summary>
		/// Maps a function to the kind of its first content parameter; unknown codes give None,
		/// which means an empty code list and no selectable contents 1.
		/// </summary>
		public virtual CONTENTS	GetFuncContents1(byte func)
		{
			CONTENTS cont = CONTENTS.None;

			switch (func)
			{
				case (byte)FUNCTION.None:
					cont = CONTENTS.None;									// なし
					break;
				case (byte)FUNCTION.Working:
					cont = CONTENTS.PagePattern;							// ﾍﾟｰｼﾞﾝｸﾞ
					break;
				case (byte)FUNCTION.Bgm:
					cont = CONTENTS.BGMPattern;								// ﾊﾞｯｸｸﾞﾗｳﾝﾄﾞﾐｭｰｼﾞｯｸﾊﾟﾀｰﾝ
					break;
				case (byte)FUNCTION.VolumePulse:
					cont = CONTENTS.ZonePattern;							// 放送区
					break;
				case (byte)FUNCTION.Time:
					cont = CONTENTS.None;									// なし
					break;
				case (byte)FUNCTION.SurvAck:
					cont = CONTENTS.None;									// なし
					break;
				case (byte)FUNCTION.SurvReset:
					cont = CONTENTS.None;									// なし
					break;
				case (byte)FUNCTION.SurvIn:
					cont = CONTENTS.FailerInput;							// 故障入力
					break;
				case (byte)FUNCTION.EmarStart:
					cont = CONTENTS.EmrPattern;								// 全火災区分
					break;
				case (byte)FUNCTION.EmarPtnStop:
					cont = CONTENTS.EmrStop;								// 全火災放送種別
					break;
				case (byte)FUNCTION.EmarStop:
					cont = CONTENTS.EmrSequence;							// 全火災放送ｼｰｹﾝｽ
					break;
				case (byte)FUNCTION.EmarPhase:
					cont = CONTENTS.EmrSequence;							// 全火災放送ｼｰｹﾝｽ
					break;
				case (byte)FUNCTION.EmarRecover:
					cont = CONTENTS.EvMsg;									// ｲﾍﾞﾝﾄﾒｯｾｰｼﾞ
					break;
				case (byte)FUNCTION.VolumeLevel:
					cont = CONTENTS.ZonePattern;							// 放送区
					break;
				case (byte)FUNCTION.Channel:
					cont = CONTENTS.None;									// なし
					break;
				case (byte)FUNCTION.WorkingPulse:
					cont = CONTENTS.PagePattern;							// ﾍﾟｰｼﾞﾝｸﾞ
					break;
			}

			return cont;
		}

		/// <summary>
		/// Maps a function to the kind of its second content parameter. Only Working, WorkingPulse,
		/// Bgm and EmarRecover use control patterns, and only the two volume functions use volume
		/// lists; all others give None.
		/// </summary>
		public virtual CONTENTS	GetFuncContents2(byte func)
		{
			CONTENTS cont = CONTENTS.None;

			switch (func)
			{
				case (byte)FUNCTION.None:
					cont = CONTENTS.None;									// なし
					break;
				case (byte)FUNCTION.Working:
					cont = CONTENTS.CtrlPattern;							// 装置制御
					break;
				case (byte)FUNCTION.Bgm:
					cont = CONTENTS.CtrlPattern;							// 装置制御
					break;
				case (byte)FUNCTION.VolumePulse:
					cont = CONTENTS.Volume1;								// 音量(dB)
					break;
				case (byte)FUNCTION.Time:
					cont = CONTENTS.None;									// なし
					break;
				case (byte)FUNCTION.SurvAck:
					cont = CONTENTS.None;									// なし
					break;
				case (byte)FUNCTION.SurvReset:
					cont = CONTENTS.None;									// なし
					break;
				case (byte)FUNCTION.SurvIn:
					cont = CONTENTS.None;									// なし
					break;
				case (byte)FUNCTION.EmarStart:
					cont = CONTENTS.None;									// なし
					break;
				case (byte)FUNCTION.EmarPtnStop:
					cont = CONTENTS.None;									// なし
					break;
				case (byte)FUNCTION.EmarStop:
					cont = CONTENTS.None;									// なし
					break;
				case (byte)FUNCTION.EmarPhase:
					cont = CONTENTS.None;									// なし
					break;
				case (byte)FUNCTION.EmarRecover:
					cont = CONTENTS.CtrlPattern;							// 装置制御
					break;
				case (byte)FUNCTION.VolumeLevel:
					cont = CONTENTS.Volume2;								// 音量2
					break;
				case (byte)FUNCTION.Channel:
					cont = CONTENTS.None;									// なし
					break;
				case (byte)FUNCTION.WorkingPulse:
					cont = CONTENTS.CtrlPattern;							// 装置制御
					break;
			}

			return cont;
		}


		/// <summary>
		/// Default code for a content kind. Example: Volume1's list is 10 down to -10, so the
		/// default 0 is its eleventh entry. Volume2's -20 is the sixth entry of TblVolume2.
		/// EmrSequence's 1 matches the first generated entry.
		/// </summary>
		public virtual int InitialContents(CONTENTS cont, ArrayList list)
		{
			int ret = 0;

			switch (cont)
			{
				case CONTENTS.FailPattern:	// 故障ﾊﾟﾀｰﾝ
				case CONTENTS.EmrStop:		// 全火災放送種別
				case CONTENTS.PageEvMsg:	// ﾍﾟｰｼﾞﾝｸﾞ緊急ﾒｯｾｰｼﾞ
				case CONTENTS.RM:			// 録音放送
					// For kinds taking the first listed code, an empty list leaves the default at
					// 0.
					if ( list.Count >= 1 )
					{
						ret = (int)list[0];
					}
					break;

				case CONTENTS.EmrSequence:	// 全火災放送ｼｰｹﾝｽ
					ret = 1;
					break;

				case CONTENTS.EvMsg:		// ｲﾍﾞﾝﾄﾒｯｾｰｼﾞ
				case CONTENTS.ZoneSelect:	// 放送区選択
				case CONTENTS.Volume1:		// 音量1(dB)
					break;

				case CONTENTS.Volume2:		// 音量2(%)
					ret = -20;
					break;

				case CONTENTS.ZoneIndividual:	// 放送区(個別)
				case CONTENTS.FailerInput:		// 故障入力
				case CONTENTS.None:				// なし
					break;
			}

			return	ret;
		}

		// 機能内容の有効な番号一覧を取得
		protected ArrayList GetContentsCodeList(CONTENTS cont, SX2000SM sm)
		{
			ArrayList	list;
			int			i;

			switch (cont)
			{
				case CONTENTS.None:			// なし
					list = new ArrayList();
					break;

				case CONTENTS.PagePattern:	// ﾍﾟｰｼﾞﾝｸﾞ
					list = sm.GetValidPagePtnArrayList(true, EnumListType.Number);
					break;

				case CONTENTS.BGMPattern:	// ﾊﾞｯｸｸﾞﾗｳﾝﾄﾞﾐｭｰｼﾞｯｸﾊﾟﾀｰﾝ
					list = sm.GetValidBGMPtnArrayList(true, EnumListType.Number);
					break;

				case CONTENTS.ZonePattern:	// 放送区
					list = sm.GetValidZonePtnArrayList(true, EnumListType.Number);
					break;

				case CONTENTS.EmrPattern:	// 全火災区分
					// Emergency zone codes: 0 first, then each valid pattern as index+1. Example:
					// if only entries 0 and 2 are valid the list is [0, 1, 3].
					list = new ArrayList();
					list.Add(0);
					for (i=0; i<SX2000DEF.EMSEQZONEPTN_MAX; i++)
					{
						if (sm.Pattern.EMSeqZone[i].IsValid())
						{
							list.Add(i+1);
						}
					}
					break;

				case CONTENTS.CtrlPattern:	// 装置制御
					list = sm.GetValidCtrlPtnArrayList(true, EnumListType.Number);
					break;

				case CONTENTS.FailPattern:	// 故障ﾊﾟﾀｰﾝ
					list = sm.GetValidFailPtnArrayList(false, EnumListType.Number);
					break;

				case CONTENTS.EmrSequence:	// 全火災放送ｼｰｹﾝｽ
					// Every sequence number from 1 to EMSEQSOUNDPTN_MAX, with no validity
					// filtering here.
					list = new ArrayList();
					for (i=0; i<SX2000DEF.EMSEQSOUNDPTN_MAX; i++)
					{
						list.Add(i+1);
					}
					break;

				case CONTENTS.EvMsg:		// ｲﾍﾞﾝﾄﾒｯｾｰｼﾞ
					EnumEvType[]	ev;
					ev = new EnumEvType[1];
					ev[0] = EnumEvType.Restoration;
					list = sm.GetValidEvNumberArrayList(true, ev);
					break;

				case CONTENTS.ZoneSelect:	// 放送区選択
					list = sm.GetValidZonePtnArrayList(true, EnumListType.Number);
					break;

				case CONTENTS.Volume1:		// 音量1(dB)
					// Twenty-one steps from +10 down to -10; position 0 is 10 and position 20 is
					// -10.
					list = new ArrayList();
					for (i=10; i>=-10; i--)
					{
						list.Add(i);
					}
					break;

				case CONTENTS.Volume2:		// 音量2(%)
					list = new ArrayList();
					for (i=0; i<TblVolume2.Length; i++)
					{
						list.Add(TblVolume2[i]);
					}
					break;

				// Each zone code packs AONo into the high byte and ZoneNo into the low byte.
				// Example: AONo 2, ZoneNo 5 gives (2 << 8) + 5 = 517.
				case CONTENTS.ZoneIndividual:	// 放送区(個別)
					list = new ArrayList();

					ZoneData[]	zoneValid;
					zoneValid = sm.GetValidZoneList(true);

					for (i=0; i<zoneValid.Length; i++)
					{
						list.Add((zoneValid[i].AONo << 8) + zoneValid[i].ZoneNo);
					}
					break;

				// Exactly two codes, 0 and 1, paired with the two language entries added in
				// GetContentsNameList.
				case CONTENTS.FailerInput:	// 故障入力
					list = new ArrayList();
					list.Add(0);
					list.Add(1);
					break;

				// Same valid pattern numbering as EmrPattern but without the leading 0, so
				// positions here are one less than in that list.
				case CONTENTS.EmrStop:		// 全火災放送種別
					list = new ArrayList();
					for (i=0; i<SX2000DEF.EMSEQZONEPTN_MAX; i++)
					{
						if (sm.Pattern.EMSeqZone[i].IsValid())
						{
							list.Add(i+1);
						}
					}
					break;

				case CONTENTS.PageEvMsg:	// ON/OFFﾒｯｾｰｼﾞ
					EnumEvType[]	evp;
					evp = new EnumEvType[1];
					evp[0] = EnumEvType.Page;
					list = sm.GetValidEvNumberArrayList(false, evp);
					break;

				case CONTENTS.RM:			// 録音放送
					list = sm.GetRMList(false, EnumListType.Number);
					break;

				default:
					list = new ArrayList();
					break;
			}
			return list;
		}

		/// <summary>
		/// Builds display names for a kind, position by position, to match GetContentsCodeList; the
		/// EmrPattern and EmrStop cases pass true and false to GetValidStringArrayList, while their
		/// code lists differ by the leading 0.
		/// </summary>
		protected ArrayList GetContentsNameList(CONTENTS cont, SX2000SM sm)
		{
			ArrayList	list;
			short		i;

			switch (cont)
			{
				case CONTENTS.None:			// なし
					list = new ArrayList();
					break;

				case CONTENTS.PagePattern:	// ﾍﾟｰｼﾞﾝｸﾞ
					list = sm.GetValidPagePtnArrayList(true, EnumListType.Name);
					break;

				case CONTENTS.BGMPattern:	// ﾊﾞｯｸｸﾞﾗｳﾝﾄﾞﾐｭｰｼﾞｯｸﾊﾟﾀｰﾝ
					list = sm.GetValidBGMPtnArrayList(true, EnumListType.Name);
					break;

				case CONTENTS.ZonePattern:	// 放送区
					list = sm.GetValidZonePtnArrayList(true, EnumListType.Name);
					break;

				case CONTENTS.EmrPattern:	// 全火災区分
					list = sm.Pattern.EMSeqZone.GetValidStringArrayList(true);
					break;

				case CONTENTS.CtrlPattern:	// 装置制御
					list = sm.GetValidCtrlPtnArrayList(true, EnumListType.Name);
					break;

				case CONTENTS.FailPattern:	// 故障ﾊﾟﾀｰﾝ
					list = sm.GetValidFailPtnArrayList(false, EnumListType.Name);
					break;

				case CONTENTS.EmrSequence:	// 全火災放送ｼｰｹﾝｽ
					list = sm.Pattern.EMSeqSound.GetValidStringArrayList(false);
					break;

				case CONTENTS.EvMsg:		// ｲﾍﾞﾝﾄﾒｯｾｰｼﾞ
					EnumEvType[]	ev;
					ev = new EnumEvType[1];
					ev[0] = EnumEvType.Restoration;
					list = sm.GetValidEvMsgArrayList(true, ev);
					break;

				case CONTENTS.ZoneSelect:	// 放送区選択
					list = sm.GetValidZonePtnArrayList(true, EnumListType.Name);
					break;

				case CONTENTS.Volume1:		// 音量1(dB)
					list = new ArrayList();
					for (i=10; i>=-10; i--)
					{
						// Positive steps get an explicit plus sign, giving "+10" down to "+1",
						// then "0" to "-10", each followed by the language's dB unit.
						if ( i > 0 )
						{
							list.Add( string.Format("+{0}{1}",i, Language.Current.Comm.dB.Text) );
						}
						else
						{
							list.Add( string.Format("{0}{1}",i, Language.Current.Comm.dB.Text) );
						}
					}
					break;

				case CONTENTS.Volume2:		// 音量2(%)
					list = new ArrayList();
					for (i=0; i<TblVolume2.Length; i++)
					{
						// The last table value, -70, is shown with the language's infinity text
						// instead of the number; the code stays -70.
						if ( TblVolume2[i] == -70 )
						{
							list.Add( string.Format("{0}{1}",Language.Current.Comm.Infinite.Text, Language.Current.Comm.dB.Text) );
						}
						else
						{
							list.Add( string.Format("{0}{1}",TblVolume2[i], Language.Current.Comm.dB.Text) );
						}
					}
					break;

				case CONTENTS.ZoneIndividual:	// 放送区(個別)
					list = new ArrayList();

					ZoneData[]	zoneValid;
					zoneValid = sm.GetValidZoneList(true);

					// Names follow the same GetValidZoneList order as the packed zone codes built
					// for this kind.
					for (i=0; i<zoneValid.Length; i++)
					{
						list.Add(zoneValid[i].Name);
					}

					break;

				case CONTENTS.FailerInput:	// 故障入力
					list = new ArrayList();

					list.Add(string.Format( Language.Current.His.get_Contents1List(7).Text ));
					list.Add(string.Format( Language.Current.His.get_Contents1List(8).Text ));

					break;

				case CONTENTS.EmrStop:		// 全火災放送種別
					list = sm.Pattern.EMSeqZone.GetValidStringArrayList(false);
					break;

				case CONTENTS.PageEvMsg:	// ON/OFFﾒｯｾｰｼﾞ
					EnumEvType[]	evp;
					evp = new EnumEvType[1];
					evp[0] = EnumEvType.Page;
					list = sm.GetValidEvMsgArrayList(false, evp);
					break;

				case CONTENTS.RM:			// 録音放送
					list = sm.GetRMList(false, EnumListType.Name);
					break;

				default:
					list = new ArrayList();
					break;
			}
			return list;
		}

		//==================
		// IDisposable の実装
		//==================

		//Dispose
		protected virtual void Dispose(bool disposing)
		{
			if(disposing == true) { disposeme(); }
		}

		//実際の処理
		private void disposeme() 
		{
			// Each list is disposed only if its runtime type implements IDisposable.
			if(m_ValidFuncCodes is IDisposable)
				{ ((IDisposable)m_ValidFuncCodes).Dispose()	; }
			if(m_ValidFuncNames is IDisposable)
				{ ((IDisposable)m_ValidFuncNames).Dispose()	; }
			if(m_ValidContents1Codes is IDisposable)
				{ ((IDisposable)m_ValidContents1Codes).Dispose();	}
			if(m_ValidContents1Names is IDisposable)
				{ ((IDisposable)m_ValidContents1Names).Dispose();	}
			if(m_ValidContents2Codes is IDisposable)
				{ ((IDisposable)m_ValidContents2Codes).Dispose();	}
			if(m_ValidContents2Names is IDisposable)
				{ ((IDisposable)m_ValidContents2Names).Dispose();	}
		}

		//IDisposable.Dispose の実装
		public void Dispose() { Dispose(true)			; GC.SuppressFinalize(this)	; }

		// 内部インデックスを使わない形のインデクサ
		[System.Runtime.CompilerServices.IndexerName("ValidFuncCode")]
		public byte this[int nIdx]
		{
			get { return (byte)m_ValidFuncCodes[nIdx] ; }
		}

		//***********************
		// メンバ変数
		//***********************
		private ArrayList	m_ValidFuncCodes;		// 有効機能コード
		private ArrayList	m_ValidFuncNames;		// 有効機能名称一覧

		private ArrayList	m_ValidContents1Codes;	// 有効機能内容①コード
		private ArrayList	m_ValidContents1Names;	// 有効機能内容①名称一覧
		private ArrayList	m_ValidContents2Codes;	// 有効機能内容②コード
		private ArrayList	m_ValidContents2Names;	// 有効機能内容②名称一覧

		//***********************
		// 固定情報定数
		//***********************
		private static int[] TblVolume2	=
		{
			-1, -2, -3, -6, -10, -20, -40, -70
		};
	}
}
