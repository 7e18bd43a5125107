/*
 * Combo box column whose template is an ExGridExComboBoxCell. Each designer property reads and
 * writes that template, so new row cells cloned from it take the values while cells already in
 * rows keep theirs. Every accessor casts CellTemplate to ExGridExComboBoxCell and throws
 * InvalidCastException if the template has been replaced by another type.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace SX2000Ctrl
{
    public class ExGridExComboBoxColumn : DataGridViewComboBoxColumn
    {
        public ExGridExComboBoxColumn()
        {
            this.CellTemplate = new ExGridExComboBoxCell();
        }


        /// <summary>
        /// The DefaultValue attributes only tell the designer which value to treat as the default.
        /// The template's actual starting values come from ExGridExComboBoxCell.
        /// </summary>
        [Browsable(true)]
        [Category("ExComboBox")]
        [DefaultValue(false)]
        public bool GuideVisible
        {
            get
            {
                return ((ExGridExComboBoxCell)this.CellTemplate).GuideVisible;
            }
            set
            {
                ((ExGridExComboBoxCell)this.CellTemplate).GuideVisible = value;
            }
        }

        [Browsable(true)]
        [Category("ExComboBox")]
        [DefaultValue("高")]
        public string TopText
        {
            get
            {
                return ((ExGridExComboBoxCell)this.CellTemplate).TopText;
            }
            set
            {
                ((ExGridExComboBoxCell)this.CellTemplate).TopText = value;
            }
        }

        [Browsable(true)]
        [Category("ExComboBox")]
        [DefaultValue("低")]
        public string BottomText
        {
            get
            {
                return ((ExGridExComboBoxCell)this.CellTemplate).BottomText;
            }
            set
            {
                ((ExGridExComboBoxCell)this.CellTemplate).BottomText = value;
            }
        }

        /// <summary>
        /// The colour settings pass straight through to the template cell, and this class does no
        /// painting of its own.
        /// </summary>
        [Browsable(true)]
        [Category("ExComboBox")]
        public Color GradientColor
        {
            get
            {
                return ((ExGridExComboBoxCell)this.CellTemplate).GradientColor;
            }
            set
            {
                ((ExGridExComboBoxCell)this.CellTemplate).GradientColor = value;
            }
        }

        [Browsable(true)]
        [Category("ExComboBox")]
        public Color ControlBackColor
        {
            get
            {
                return ((ExGridExComboBoxCell)this.CellTemplate).ControlBackColor;
            }
            set
            {
                ((ExGridExComboBoxCell)this.CellTemplate).ControlBackColor = value;
            }
        }


        /// <summary>
        /// Flat is only the designer's notion of the default here, and what a fresh template cell
        /// holds is decided by ExGridExComboBoxCell.
        /// </summary>
        [Browsable(true)]
        [Category("ExComboBox")]
        [DefaultValue(EnumReadOnlyDisplayMode.Flat)]
        public EnumReadOnlyDisplayMode ReadOnlyDisplayMode
        {
            get
            {
                return ((ExGridExComboBoxCell)this.CellTemplate).ReadOnlyDisplayMode;
            }
            set
            {
                ((ExGridExComboBoxCell)this.CellTemplate).ReadOnlyDisplayMode = value;
            }
        }

        [Browsable(true)]
        [Category("ExComboBox")]
        [DefaultValue(0)]
        public int ItemsIndex
        {
            get
            {
                return ((ExGridExComboBoxCell)this.CellTemplate).ItemsIndex;
            }
            set
            {
                ((ExGridExComboBoxCell)this.CellTemplate).ItemsIndex = value;
            }
        }
       
    }
}
