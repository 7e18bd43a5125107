/*
 * Draws an SX-2000CO unit through the base layout, owning an SX2000CO data object whose ID fills
 * the connect label. Cloning copies that data, and CanConnect accepts only SX2000CI and SX2000CO
 * codes.
 */
namespace SX2000Data
{
    // SX2000CO描画クラス
    public class SX2000CODraw : UnitDrawBase
    {
        public SX2000CODraw()
        {
            m_Name = "SX-2000CO";
            m_UnitData = new SX2000CO();
            LoadImage();
        }
        public override EnumUnit Code
        {
            get
            {
                return EnumUnit.SX2000CO;
            }
        }
        public override string DispName
        {
            get
            {
                return Language.Current.Comm.SX2000CO.Text;
            }
        }
        public override string ConnectDispName
        {
            get
            {
                // The cast requires Data to still hold an SX2000CO; another type would fail here
                // with an invalid cast.
                SX2000CO unitdata = (SX2000CO)m_UnitData;
                string strName = string.Format(Language.Current.Comm.SX2000COConnect.Text, unitdata.ID);
                return strName;
            }
        }
        public override IUnitDraw Clone()
        {
            SX2000CODraw cloned = (SX2000CODraw)this.MemberwiseClone();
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
