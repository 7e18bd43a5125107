using System.Net.Sockets;
using System.Windows.Forms;

using SX2000Data;
using SX2000Ctrl;
using SX2000Com;

namespace SX2000System
{
	/// <summary>
	/// Signature raised when a unit drag begins; code identifies which unit type is being dragged.
	/// </summary>
	public delegate void StartUnitDragEventHandler(object Sender,EnumUnit code);
	/// <summary>
	/// Signature raised when a unit drag ends; it carries no unit code.
	/// </summary>
	public delegate void EndUnitDragEventHandler(object Sender);

	/// <summary>
	/// Module counterpart of the unit drag start signature.
	/// </summary>
	public delegate void StartModuleDragEventHandler(object Sender,EnumModule code);
	public delegate void EndModuleDragEventHandler(object Sender);

	/// <summary>
	/// ユニット情報表示イベントハンドラ
	/// </summary>
	public delegate void ShowUnitPropertyEventHandler(object Sender,EnumUnitKind Kind,int no);

	/// <summary>
	/// Model of the remote microphone on an AI channel, as AIUnit reads it from IUnitData.Code;
	/// its labels are RMUnitLang.cmbType 0 (General), 1 (Emergency/General), 2 (Emergency).
	/// </summary>
	public enum EnumAIModuleMode : byte
	{
		SX2000AI = EnumUnit.RM200S,
		SX2100AI = EnumUnit.RM200SA,
		XV2100AI = EnumUnit.RM200SF,
	}
}
