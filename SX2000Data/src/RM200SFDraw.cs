/*
 * Draws an RM-200SF unit through the base image-and-label layout and owns the RM200SF data created
 * with it. Its connect label shows the unit ID and, when nonzero, the extension count; cloning
 * also copies that data so the copy edits separately.
 */
namespace SX2000Data
{
    // RM200SF描画クラス
    public class RM200SFDraw : UnitDrawBase
    {
        public RM200SFDraw()
        {
            m_Name = "RM-200SF";
            m_UnitData = new RM200SF();
            LoadImage();
        }
        public override EnumUnit Code
        {
            get
            {
                return EnumUnit.RM200SF;
            }
        }
        public override string DispName
        {
            get
            {
                return Language.Current.Comm.RM200SF.Text;
            }
        }
        public override string ConnectDispName
        {
            get
            {
                RM200SF unitdata = (RM200SF)m_UnitData;
                string strName = "";
                // With ExtNums 0 only the ID fills the template; otherwise the ID and the count
                // fill the first and second placeholders.
                if(unitdata.ExtNums == 0)
                {
                    // 拡張数がない
                    strName = string.Format(Language.Current.Comm.RM200SFConnectNoExt.Text, unitdata.ID);
                }
                else
                {
                    strName = string.Format(Language.Current.Comm.RM200SFConnect.Text, unitdata.ID, unitdata.ExtNums);
                }
                return strName;
            }
        }
        public override IUnitDraw Clone()
        {
            RM200SFDraw cloned = (RM200SFDraw)this.MemberwiseClone();
            cloned.m_UnitData = m_UnitData.Clone();
            return cloned;
        }
    }
}
