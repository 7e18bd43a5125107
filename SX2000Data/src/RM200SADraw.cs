/*
 * Draws an RM-200SA unit through the base image-and-label layout and owns the RM200SA data created
 * with it. Its connect label shows the unit ID and, when nonzero, the extension count; cloning
 * also copies that data so the copy edits separately.
 */
namespace SX2000Data
{
    // RM200SA描画クラス
    public class RM200SADraw : UnitDrawBase
    {
        public RM200SADraw()
        {
            m_Name = "RM-200SA";
            m_UnitData = new RM200SA();
            LoadImage();
        }
        public override EnumUnit Code
        {
            get
            {
                return EnumUnit.RM200SA;
            }
        }
        public override string DispName
        {
            get
            {
                return Language.Current.Comm.RM200SA.Text;
            }
        }
        public override string ConnectDispName
        {
            get
            {
                RM200SA unitdata = (RM200SA)m_UnitData;
                string strName = "";
                // With ExtNums 0 only the ID fills the template; otherwise the ID and the count
                // fill the first and second placeholders.
                if(unitdata.ExtNums == 0)
                {
                    // 拡張数がない
                    strName = string.Format(Language.Current.Comm.RM200SAConnectNoExt.Text, unitdata.ID);
                }
                else
                {
                    strName = string.Format(Language.Current.Comm.RM200SAConnect.Text, unitdata.ID, unitdata.ExtNums);
                }
                return strName;
            }
        }
        public override IUnitDraw Clone()
        {
            RM200SADraw cloned = (RM200SADraw)this.MemberwiseClone();
            cloned.m_UnitData = m_UnitData.Clone();
            return cloned;
        }
    }
}
