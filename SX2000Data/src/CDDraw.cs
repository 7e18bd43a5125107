/*
 * Draws the CD unit as its image alone, shifted 15 px right in Root mode, with its fixed name and
 * an empty connect label. The file also defines AIUnitPoint, a channel and number pair compared by
 * value.
 */
using System.Drawing;

namespace SX2000Data
{
    // CD
    public class CDDraw : UnitDrawBase
    {
        public CDDraw()
        {
            m_Name = "CD";
            LoadImage();
        }
        public override EnumUnit Code
        {
            get
            {
                return EnumUnit.CD;
            }
        }
        public override string DispName
        {
            get
            {
                // Returns the fixed m_Name rather than a localized text.
                return m_Name;
            }
        }
        public override string ConnectDispName
        {
            get
            {
                // Draw here shows no text, but the base ConnectRect still measures this empty
                // label.
                return "";
            }
        }
        public override IUnitDraw Clone()
        {
            return (CDDraw)this.MemberwiseClone();
        }
        public override void Draw(Graphics gr, DrawMode mode)
        {
            Point ptDraw = new Point();

            if(mode == DrawMode.Root)
            {
                ptDraw.X = m_Location.X + 15;
            }
            else
            {
                ptDraw.X = m_Location.X;
            }
            ptDraw.Y = m_Location.Y;

            gr.DrawImage(m_Image, ptDraw);
        }
        public override Rectangle Rect
        {
            get
            {
                // Only the image at the unshifted location; the Root-mode 15 px shift is not
                // included.
                return new Rectangle(m_Location, m_Image.Size);
            }
        }
    }
    public struct AIUnitPoint
    {
        // 接続ユニット(Amplifier or CD)のcon1変数
        public int Channel;
        // 接続ユニット(Amplifier or CD)のcon2変数
        public int No;

        public AIUnitPoint(int ch, int no)
        {
            Channel = ch;
            No = no;
        }

        /// <summary>
        /// Two points are equal only when both Channel and No match; != is its exact negation.
        /// </summary>
        public static bool operator ==(AIUnitPoint target1, AIUnitPoint target2)
        {
            if(target1.Channel == target2.Channel
            && target1.No == target2.No)
            {

                return true;
            }
            return false;
        }

        public static bool operator !=(AIUnitPoint target1, AIUnitPoint target2)
        {
            if(target1.Channel == target2.Channel
            && target1.No == target2.No)
            {

                return false;
            }
            return true;
        }
    };
}
