/*
 * Draws an SX-2000CI unit through the base layout, owning an SX2000CI data object whose ID fills
 * the connect label. Cloning copies that data, and CanConnect accepts only SX2000CI and SX2000CO
 * codes.
 */
namespace SX2000Data
{
    //------------------------------------------------
    // SX2000CI描画クラス

    public class SX2000CIDraw : UnitDrawBase
    {
        public SX2000CIDraw()
        {
            m_Name = "SX-2000CI";
            m_UnitData = new SX2000CI();
            LoadImage();
        }
        public override EnumUnit Code
        {
            get
            {
                return EnumUnit.SX2000CI;
            }
        }
        public override string DispName
        {
            get
            {
                return Language.Current.Comm.SX2000CI.Text;
            }
        }
        public override string ConnectDispName
        {
            get
            {
                // The cast requires Data to still hold an SX2000CI; another type would fail here
                // with an invalid cast.
                SX2000CI unitdata = (SX2000CI)m_UnitData;
                string strName = string.Format(Language.Current.Comm.SX2000CIConnect.Text, unitdata.ID);
                return strName;
            }
        }
        public override IUnitDraw Clone()
        {
            SX2000CIDraw cloned = (SX2000CIDraw)this.MemberwiseClone();
            cloned.m_UnitData = this.m_UnitData.Clone();
            return cloned;
        }

        //---------
        // 接続可否
        public override bool CanConnect(EnumUnit code)
        {
            // Other codes, including NONE, are refused by the final return.
            if(code == EnumUnit.SX2000CI)
            {
                return true;    // 垂れ出し対応
            }
            if(code == EnumUnit.SX2000CO)
            {
                return true;
            }
            return false;
        }
    }
}
