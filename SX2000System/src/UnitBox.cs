namespace SX2000System
{

using System.Drawing;

/// <summary>
/// Palette of the control input/output units (CI, CO) that can be dragged onto the
/// output unit grids of SysConf. Works like RMBox, with its own units, title and place.
/// </summary>
public class UnitBox : RMBox
{
	public UnitBox()
	{
		this.Name = "UnitBox";
		this.Text = "Unit Box";

		// The window opens at the left edge of the control, below the RM box.
		m_ShowOffset = new Point( 0, 180 );

		m_UnitList.Clear();
		m_UnitList.Add( new SX2000Data.SX2000CIDraw() );
		m_UnitList.Add( new SX2000Data.SX2000CODraw() );
	}

	protected override string BoxTitle
	{
		get { return SX2000Data.Language.Current.SysConf.UnitBox.Text; }
	}
}

}
