/*
 * Draws the speaker used inside an amplifier as its image only, shifted 15 px right in Root mode,
 * with its fixed name as display text.
 */
using System.Drawing;

namespace SX2000Data
{
    // Speaker
    public class SpeakerDraw : UnitDrawBase
    {
        public SpeakerDraw()
        {
            m_Name = "Speaker";
            LoadImage();
        }
        public override EnumUnit Code
        {
            get
            {
                return EnumUnit.Speaker;
            }
        }
        public override string DispName
        {
            get
            {
                // Fixed m_Name, not a localized text.
                return m_Name;
            }
        }
        public override IUnitDraw Clone()
        {
            return (SpeakerDraw)this.MemberwiseClone();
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
                // The image at the unshifted location; AmplifierDraw reads this to place the EL
                // after the speaker.
                Rectangle rc = new Rectangle(m_Location, m_Image.Size);
                return rc;
            }
        }
    }
}
