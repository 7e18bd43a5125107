/*
 * Draws an SX-2000AO unit. The constructor pairs the drawing with a new SX2000AO data object. The
 * display names switch between the SX2000AO and SX2100AO texts by that object's AO class. Clone
 * copies the drawing and its data together, and CanConnect admits CI and CO units.
 */
namespace SX2000Data
{
    //------------------------------------------------
    // SX2000AO描画クラス

    public class SX2000AODraw : UnitDrawBase
    {
        public SX2000AODraw()
        {
            m_Name = "SX-2000AO";
            // Every property below casts m_UnitData to SX2000AO, so any data assigned later must
            // keep that type or the cast throws InvalidCastException.
            m_UnitData = new SX2000AO();
            LoadImage();
        }
        public override EnumUnit Code
        {
            get
            {
                return EnumUnit.SX2000AO;
            }
        }
        // The name follows the AO class of the drawn unit.
        public override string DispName
        {
            get
            {
                SX2000AO unitdata = (SX2000AO)m_UnitData;
                if(unitdata.AOClass == EnumAOClass.SX2100AO)
                {
                    return Language.Current.Comm.SX2100AO.Text;
                }
                return Language.Current.Comm.SX2000AO.Text;
            }
        }
        public override string ConnectDispName
        {
            get
            {
                SX2000AO unitdata = (SX2000AO)m_UnitData;
                if(unitdata.AOClass == EnumAOClass.SX2100AO)
                {
                    return string.Format(Language.Current.Comm.SX2100AOConnect.Text, unitdata.ID);
                }
                return string.Format(Language.Current.Comm.SX2000AOConnect.Text, unitdata.ID);
            }
        }
        public override IUnitDraw Clone()
        {
            // MemberwiseClone copies fields shallowly. Without the next line, the copy and the
            // original would share one data object, and edits to either would show in both.
            SX2000AODraw cloned = (SX2000AODraw)this.MemberwiseClone();
            cloned.m_UnitData = this.m_UnitData.Clone();
            return cloned;
        }

        //---------
        // 接続可否
        // Slot 0 of an AO takes a CI and slot 1 a CO.
        public override bool CanConnect(EnumUnit code)
        {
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
