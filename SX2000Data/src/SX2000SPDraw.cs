/*
 * Draws an SX-2000SP unit through the base layout, owning an SX2000SP data object whose ID fills
 * the connect label. Cloning copies that data, and CanConnect accepts only SX2000CI and SX2000CO
 * codes.
 */
namespace SX2000Data
{
    // SX2000SP描画クラス
    public class SX2000SPDraw : UnitDrawBase
    {
        public SX2000SPDraw()
        {
            m_Name = "SX-2000SP";
            m_UnitData = new SX2000SP();
            LoadImage();
        }
        public override EnumUnit Code
        {
            get
            {
                return EnumUnit.SX2000SP;
            }
        }
        public override string DispName
        {
            get
            {
                return Language.Current.Comm.SX2000SP.Text;
            }
        }
        public override string ConnectDispName
        {
            get
            {
                // The cast requires Data to still hold an SX2000SP; another type would fail here
                // with an invalid cast.
                SX2000SP unitdata = (SX2000SP)m_UnitData;
                string strName = string.Format(Language.Current.Comm.SX2000SPConnect.Text, unitdata.ID);
                return strName;
            }
        }
        public override IUnitDraw Clone()
        {
            SX2000SPDraw cloned = (SX2000SPDraw)this.MemberwiseClone();
            cloned.m_UnitData = this.m_UnitData.Clone();
            return cloned;
        }
        public override bool CanConnect(EnumUnit code)
        {
            // Other codes, including NONE, are refused by the final return.
            if(code == EnumUnit.SX2000CI)
            {
                return true;
            }
            if(code == EnumUnit.SX2000CO)
            {
                return true;
            }
            return false;
        }
    }
}
