/*
 * Pairs a drawable unit with an SX2000AI record. The constructor creates fresh data and loads the
 * image. The display names switch on the record's AIClass, and Clone duplicates the drawer while
 * giving it its own deep-copied record.
 */
namespace SX2000Data
{
    //------------------------------------------------
    // SX2000AI描画クラス

    public class SX2000AIDraw : UnitDrawBase
    {
        public SX2000AIDraw()
        {
            m_Name = "SX-2000AI";
            m_UnitData = new SX2000AI();
            LoadImage();
        }
        public override EnumUnit Code
        {
            get
            {
                return EnumUnit.SX2000AI;
            }
        }
        // The name follows the AI class of the drawn unit.
        public override string DispName
        {
            get
            {
                // The cast relies on m_UnitData holding an SX2000AI, which the constructor and
                // Clone both ensure.
                SX2000AI unitdata = (SX2000AI)m_UnitData;
                if(unitdata.AIClass == EnumAIClass.SX2100AI)
                {
                    return Language.Current.Comm.SX2100AI.Text;
                }
                return Language.Current.Comm.SX2000AI.Text;
            }
        }
        public override string ConnectDispName
        {
            get
            {
                SX2000AI unitdata = (SX2000AI)m_UnitData;
                if(unitdata.AIClass == EnumAIClass.SX2100AI)
                {
                    // The unit's ID, normally UnitNo + 1, fills the format.
                    return string.Format(Language.Current.Comm.SX2100AIConnect.Text, unitdata.ID);
                }
                return string.Format(Language.Current.Comm.SX2000AIConnect.Text, unitdata.ID);
            }
        }
        public override IUnitDraw Clone()
        {
            // MemberwiseClone alone would share the unit data with the source, so that data is
            // replaced with its own clone.
            SX2000AIDraw cloned = (SX2000AIDraw)this.MemberwiseClone();
            cloned.m_UnitData = this.m_UnitData.Clone();
            return cloned;
        }

        //---------
        // 接続可否
        // The remote microphones are the units that connect to an AI channel.
        public override bool CanConnect(EnumUnit code)
        {
            if(code == EnumUnit.RM200S || code == EnumUnit.RM200SA || code == EnumUnit.RM200SF)
            {
                return true;
            }
            return false;
        }
    }
}
