/*
 * Draws the EL unit as its image, and in Root mode also its localized name to the right; other
 * modes draw only the image at the location. Its rectangle is the bare image and cloning is
 * shallow.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SX2000Data
{
    // EL
    public class ELDraw : UnitDrawBase
    {
        public ELDraw()
        {
            m_Name = "EL";
            LoadImage();
        }
        public override EnumUnit Code
        {
            get
            {
                return EnumUnit.EL;
            }
        }
        public override string DispName
        {
            get
            {
                return Language.Current.Comm.EL.Text;
            }
        }
        public override IUnitDraw Clone()
        {
            // The copy shares the image and brush objects with the original; only the location
            // point is copied by value.
            return (ELDraw)this.MemberwiseClone();
        }
        public override void Draw(Graphics gr, DrawMode mode)
        {
            Point ptDraw = m_Location;
            if(mode == DrawMode.Root)
            {
                StringFormat format = new StringFormat();
                ptDraw.X = ptDraw.X + 15;
                gr.DrawImage(m_Image, ptDraw);

                // The label starts 20 px past the shifted image, vertically centred on it.
                ptDraw.X = ptDraw.X + m_Image.Size.Width + 20;
                ptDraw.Y = ptDraw.Y + m_Image.Size.Height / 2;

                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Center;

                gr.DrawString(DispName, Language.DefaultFont, m_Brush, ptDraw, format);
            }
            else
            {
                gr.DrawImage(m_Image, ptDraw);
            }
        }
        public override Rectangle Rect
        {
            get
            {
                return new Rectangle(m_Location, m_Image.Size);
            }
        }
    }
}
