/*
 * Button column whose template is an ExGridRoundButtonCell, so new row cells are clones carrying
 * the template's rounding, colours, mode and text. The properties here read and write the template
 * only, so cells already in rows keep their own values.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace SX2000Ctrl
{
	public class ExGridRoundButtonColumn:DataGridViewButtonColumn
    {
        public ExGridRoundButtonColumn()
        {
            this.CellTemplate = new ExGridRoundButtonCell();
        }

        /// <summary>
        /// The designer default of 5 matches what the cell constructor sets.
        /// </summary>
        [Browsable(true)]
        [Category("RoundButton")]
        [DefaultValue(5)]
        public int Round
        {
            get
            {
                return ((ExGridRoundButtonCell)this.CellTemplate).Round;
            }
            set
            {
                ((ExGridRoundButtonCell)this.CellTemplate).Round = value;
            }
        }

        /// <summary>
        /// Shown only while the whole grid is disabled, since a read-only cell on an enabled grid
        /// uses ControlBackColor.
        /// </summary>
        [Browsable(true)]
        [Category("RoundButton")]
        public Color DisableBackColor
        {
            get
            {
                return ((ExGridRoundButtonCell)this.CellTemplate).DisableBackColor;
            }
            set
            {
                ((ExGridRoundButtonCell)this.CellTemplate).DisableBackColor = value;
            }
        }

        [Browsable(true)]
        [Category("RoundButton")]
        public Color ControlBackColor
        {
            get
            {
                return ((ExGridRoundButtonCell)this.CellTemplate).ControlBackColor;
            }
            set
            {
                ((ExGridRoundButtonCell)this.CellTemplate).ControlBackColor = value;
            }
        }

        [Browsable(true)]
        [Category("RoundButton")]
        [DefaultValue(EnumReadOnlyDisplayMode.Flat)]
        public EnumReadOnlyDisplayMode ReadOnlyDisplayMode
        {
            get
            {
                return ((ExGridRoundButtonCell)this.CellTemplate).ReadOnlyDisplayMode;
            }
            set
            {
                ((ExGridRoundButtonCell)this.CellTemplate).ReadOnlyDisplayMode = value;
            }
        }
       
    }
}
