/*
 * Shows a bool cell value as a rounded push button that the user flips by clicking the button area
 * or pressing Space, painting through RoundButton into a buffer. Input handlers keep three flags
 * on the cell found through the grid's rows: m_bClick for a mouse press that began on the button,
 * m_bMouse for hovering over it and m_bPress for a held Space key. Paint turns these flags into a
 * PushButtonState. A press that arms m_bClick also hooks the grid's MouseUp, so a release
 * elsewhere can disarm it, and OnMouseUp and OnKeyUp do the toggling.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms.VisualStyles;
using ContentAlignment = System.Drawing.ContentAlignment;

namespace SX2000Ctrl
{
    public class ExGridRoundButtonCell : DataGridViewButtonCell
    {
        /// <summary>
        /// Passed unchanged to RoundButton.DrawButton, and the constructor starts it at 5.
        /// </summary>
        private int m_Round;
        private Color m_ControlBackColor;
        private Color m_DisableBackColor;
        /// <summary>
        /// Drawn by DrawButtonText on every paint, and the Text getter turns null into an empty
        /// string.
        /// </summary>
        private string m_Text;

        private DataGridViewCellMouseEventArgs m_ClickEvent;
        /// <summary>
        /// Armed by OnMouseDown only for a press inside the button. It is cleared by OnMouseUp, by
        /// the grid-level MouseUp handler when the release lands outside the cell, and by the
        /// ReadOnly setter.
        /// </summary>
        private bool m_bClick;
        /// <summary>
        /// True from a Space key-down with no modifiers until the matching key-up, or until focus
        /// leaves the cell.
        /// </summary>
        private bool m_bPress;
        /// <summary>
        /// Hover state, changed by OnMouseMove, OnMouseLeave and the ReadOnly setter. A change made
        /// by the mouse handlers triggers a repaint.
        /// </summary>
        private bool m_bMouse;

        private EnumReadOnlyDisplayMode m_Mode;

        /// <summary>
        /// Created once, so OnMouseDown adds and OnMouseUp or MouseUp remove the same delegate on
        /// the grid's MouseUp event.
        /// </summary>
        MouseEventHandler m_MouseEventHandler;

        public ExGridRoundButtonCell():base()
        {
            // The padding insets the button both when painting and when hit testing, and each size
            // also loses one pixel. For example, 3 on every side of a 100 by 24 cell leaves a 93
            // by 17 area before border adjustments.
            this.Style.Padding = new Padding(3);

            this.m_Round = 5;
            this.m_ControlBackColor = System.Drawing.SystemColors.Window;
            this.m_DisableBackColor = System.Drawing.SystemColors.GrayText;

            this.m_bClick = false;
            this.m_bMouse = false;
            this.m_bPress = false;

            this.m_MouseEventHandler = new MouseEventHandler(this.MouseUp);
        }

        public override object Clone()
        {
            // Copies the appearance settings, mode and text, so cells the column creates from its
            // template keep them. The interaction flags are not carried over here.
            ExGridRoundButtonCell cell = (ExGridRoundButtonCell)base.Clone();
            cell.Round = this.m_Round;
            cell.DisableBackColor = this.m_DisableBackColor;
            cell.ControlBackColor = this.m_ControlBackColor;
            cell.ReadOnlyDisplayMode = m_Mode;
            cell.m_Text = this.m_Text;
            return cell;
        }


        /// <summary>
        /// Both the stored and the formatted value are bool, so ParseFormattedValue can hand the
        /// formatted value back unchanged.
        /// </summary>
        public override Type FormattedValueType
        {
            get
            {
                return typeof(bool);
            }
        }

        public override Type ValueType
        {
            get
            {
                return typeof(bool);
            }
        }
        public override bool ReadOnly
        {
            get
            {
                return base.ReadOnly;
            }
            set
            {
                // Any change of editability drops a half-finished click, hover or Space press, so
                // a cell made editable again does not resume painting as pressed or hot.
                base.ReadOnly = value;
                this.m_bClick = false;
                this.m_bMouse = false;
                this.m_bPress = false;
            }
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            // No conversion is done, because the formatted value is already the bool produced by
            // GetFormattedValue.
            return formattedValue;
        }

        protected override void Paint(System.Drawing.Graphics graphics, System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            ContentAlignment align = ContentAlignment.MiddleCenter;

            // State is read from the cell in the grid's row rather than from this instance,
            // because the painting instance may be a shared cell standing in for several rows. The
            // input handlers write their flags to that same row cell.
            ExGridRoundButtonCell cell = (ExGridRoundButtonCell)this.DataGridView.Rows[rowIndex].Cells[this.ColumnIndex];

            int displayIndex = this.DataGridView.Columns[this.ColumnIndex].DisplayIndex;

            using (BufferedGraphics buffer = ExGridCellRendar.AllocateBuffer(graphics, cellBounds))
            {
                Graphics g = buffer.Graphics;

                // The background and border are painted only when the grid asks for the Background
                // part, but the button and text are drawn either way.
                if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
                {
                    bool isFirstCell = false;

                    // With row headers hidden, the column displayed first is passed to
                    // ExGridCellRendar.BackGround as the first cell.
                    if (this.DataGridView.RowHeadersVisible == false && displayIndex == 0)
                    {
                        isFirstCell = true;
                    }

                    ExGridCellRendar.BackGround(g, isFirstCell, cell.ReadOnly, this.DataGridView.Focused, cellBounds, cell.AccessibilityObject.State, cellStyle);
                    PaintBorder(g, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
                }
                

                // Maps the grid alignment to the drawing alignment used for the text, and NotSet
                // keeps the MiddleCenter starting value.
                switch (cellStyle.Alignment)
                {
                    case DataGridViewContentAlignment.NotSet:
                    case DataGridViewContentAlignment.MiddleCenter:
                        align = ContentAlignment.MiddleCenter;
                        break;
                    case DataGridViewContentAlignment.MiddleLeft:
                        align = ContentAlignment.MiddleLeft;
                        break;
                    case DataGridViewContentAlignment.MiddleRight:
                        align = ContentAlignment.MiddleRight;
                        break;
                    case DataGridViewContentAlignment.TopLeft:
                        align = ContentAlignment.TopLeft;
                        break;
                    case DataGridViewContentAlignment.TopCenter:
                        align = ContentAlignment.TopCenter;
                        break;
                    case DataGridViewContentAlignment.TopRight:
                        align = ContentAlignment.TopRight;
                        break;
                    case DataGridViewContentAlignment.BottomLeft:
                        align = ContentAlignment.BottomLeft;
                        break;
                    case DataGridViewContentAlignment.BottomCenter:
                        align = ContentAlignment.BottomCenter;
                        break;
                    case DataGridViewContentAlignment.BottomRight:
                        align = ContentAlignment.BottomRight;
                        break;
                }

                PushButtonState buttonState = PushButtonState.Normal;
                Color backColor = cell.ControlBackColor;
                bool pressed = false;
                bool bFocus = false;

                // The current cell is asked for directly: Mono's cell accessibility state calls
                // every unselected cell Focused.
                if (this.DataGridView.CurrentCell == cell)
                {
                    if (this.DataGridView.Focused)
                    {
                        bFocus = true;
                    }
                    
                }


                // In an editable cell on an enabled grid, the order of precedence is held Space,
                // then a mouse press still over the button, then hover, then keyboard focus, and
                // otherwise Normal. Pressing on the button and dragging off leaves m_bClick set
                // but m_bMouse false, so the button stops looking pressed until the pointer
                // returns.
                if (this.DataGridView.Enabled && !cell.ReadOnly)
                {
                    if (cell.m_bPress)
                    {
                        pressed = true;
                        buttonState = PushButtonState.Pressed;
                    }
                    else if (cell.m_bClick && cell.m_bMouse)
                    {
                        pressed = true;
                        buttonState = PushButtonState.Pressed;
                    }
                    else if(cell.m_bMouse)
                    {
                        buttonState = PushButtonState.Hot;
                    }
                    else if (bFocus)
                    {
                        buttonState = PushButtonState.Default;
                    }
                    backColor = cell.ControlBackColor;
                }
                else
                {
                    // A read-only cell or a disabled grid draws as Disabled. DisableBackColor is
                    // used only when the grid itself is disabled, so a read-only cell on an
                    // enabled grid keeps ControlBackColor.
                    buttonState = PushButtonState.Disabled;

                    if (this.DataGridView.Enabled)
                    {
                        backColor = cell.ControlBackColor;
                    }
                    else
                    {
                        backColor = cell.DisableBackColor;
                    }
                }

                // The button area is the cell minus padding and one pixel, then one more pixel for
                // each drawn border side. For bounds (0,0,100,24), padding 3 and all four borders,
                // the result is X 4, Y 4, width 91 and height 15.
                Rectangle rect = cellBounds;

                rect.X = rect.X + cell.Style.Padding.Left;
                rect.Y = rect.Y + cell.Style.Padding.Top;
                rect.Width = rect.Width - cell.Style.Padding.Left - cell.Style.Padding.Right - 1;
                rect.Height = rect.Height - cell.Style.Padding.Top - cell.Style.Padding.Bottom - 1;

                if (advancedBorderStyle.Left != DataGridViewAdvancedCellBorderStyle.None)
                {
                    rect.X = rect.X + 1;
                    rect.Width = rect.Width - 1;
                }

                if (advancedBorderStyle.Right != DataGridViewAdvancedCellBorderStyle.None)
                {
                    rect.Width = rect.Width - 1;
                }

                if (advancedBorderStyle.Top != DataGridViewAdvancedCellBorderStyle.None)
                {
                    rect.Y = rect.Y + 1;
                    rect.Height = rect.Height - 1;
                }

                if (advancedBorderStyle.Bottom != DataGridViewAdvancedCellBorderStyle.None)
                {
                    rect.Height = rect.Height - 1;
                }


                // Read-only and Flat draws text only; read-only and Space draws neither button
                // nor text, leaving the background alone; Hidden (and an editable cell) draws the
                // whole button.
                if (cell.ReadOnly && cell.ReadOnlyDisplayMode != EnumReadOnlyDisplayMode.Hidden)
                {
                    switch (cell.ReadOnlyDisplayMode)
                    {
                        case EnumReadOnlyDisplayMode.Flat:
                            RoundButton.DrawButtonText(g, rect, cell.Text, cellStyle.Font, align, pressed, cellStyle.ForeColor);
                            break;
                    }
                }
                else
                {
                    RoundButton.DrawButton(g, rect, cell.Round, bFocus, buttonState, backColor);
                    RoundButton.DrawButtonText(g, rect, cell.Text, cellStyle.Font, align, pressed, cellStyle.ForeColor);
                }

                // Nothing reaches the screen until the buffered drawing is copied onto the grid's
                // Graphics here.
                buffer.Render(graphics);
            }
        }
        

        /// <summary>
        /// Only a real bool passes through, so null or any other type, such as the string "true",
        /// displays as false. The style and both converters are not used.
        /// </summary>
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            object formattedValue = false;

            if (value != null)
            {
                if (value.GetType() == typeof(bool))
                {
                    formattedValue = value;
                }
            }

            return formattedValue;
        }

        protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (this.ReadOnly == false)
            {
                ExGridRoundButtonCell cell = (ExGridRoundButtonCell)this.DataGridView.Rows[e.RowIndex].Cells[this.ColumnIndex];

                // e.Location is relative to the cell's top-left corner, which is the frame HitTest
                // builds its rectangle in.
                bool onButton = this.HitTest(e.RowIndex, e.Location);

                // Arming only when not already armed keeps the grid handler from being added twice
                // for one press.
                if (onButton == true && cell.m_bClick == false)
                {
                    cell.m_bClick = onButton;

                    if (this.DataGridView != null)
                    {
                        this.DataGridView.MouseUp += m_MouseEventHandler;
                    }
                }
                
            }
        }

        protected override void OnMouseUp(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (this.ReadOnly == false)
            {
                ExGridRoundButtonCell cell = (ExGridRoundButtonCell)this.DataGridView.Rows[e.RowIndex].Cells[this.ColumnIndex];

                // Toggling needs both a release over the button and a press that began there, so a
                // press that started elsewhere and ends on the button changes nothing.
                if (this.HitTest(e.RowIndex, e.Location) && cell.m_bClick)
                {
                    // A null value (the screens give these cells none) is off; a non-bool value
                    // becomes true.
                    object current = this.GetValue(e.RowIndex) ?? false;

                    if (current != null)
                    {
                        bool newValue;
                        if (current.GetType() == typeof(bool))
                        {
                            if ((bool)current == true)
                            {
                                newValue = false;
                            }
                            else
                            {
                                newValue = true;
                            }
                        }
                        else
                        {
                            newValue = true;
                        }

                        // Paint takes its label from Text, not from this value, so the button
                        // looks the same after the toggle and the change lives in the stored value
                        // only.
                        this.SetValue(e.RowIndex, newValue);
                    }

                    // A release on the cell but off the button skips this, leaving the grid
                    // handler attached until MouseUp removes it.
                    if (this.DataGridView != null)
                    {
                        this.DataGridView.MouseUp -= m_MouseEventHandler;
                    }
                }
                // Cleared on the row's cell, where OnMouseDown armed it.
                cell.m_bClick = false;
            }
        }

        protected override void OnMouseMove(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (this.ReadOnly == false)
            {
                ExGridRoundButtonCell cell = (ExGridRoundButtonCell)this.DataGridView.Rows[e.RowIndex].Cells[this.ColumnIndex];

                bool onButton = this.HitTest(e.RowIndex, e.Location);

                // Repaints only when the pointer crosses the button's edge, not on every move.
                // UpdateCellValue makes the grid redraw the cell with the new flag.
                if (cell.m_bMouse != onButton)
                {
                    cell.m_bMouse = onButton;
                    this.DataGridView.UpdateCellValue(e.ColumnIndex, e.RowIndex);
                }

            }
        }

        protected override void OnMouseLeave(int rowIndex)
        {
            base.OnMouseLeave(rowIndex);

            if (this.ReadOnly == false)
            {
                ExGridRoundButtonCell cell = (ExGridRoundButtonCell)this.DataGridView.Rows[rowIndex].Cells[this.ColumnIndex];

                // Leaving the cell drops the hover look, but m_bClick stays set so the grid-level
                // handler can still clear it.
                if (cell.m_bMouse == true)
                {
                    cell.m_bMouse = false;
                    this.DataGridView.UpdateCellValue(this.ColumnIndex, rowIndex);
                }
            }
        }

        protected override void OnKeyDown(KeyEventArgs e, int rowIndex)
        {
            base.OnKeyDown(e, rowIndex);

            if (this.ReadOnly == false)
            {
                ExGridRoundButtonCell cell = (ExGridRoundButtonCell)this.DataGridView.Rows[rowIndex].Cells[this.ColumnIndex];

                // The m_bPress test ignores the key repeat of a held Space, so the cell repaints
                // once per press.
                if (e.Modifiers == Keys.None && e.KeyCode == Keys.Space && cell.m_bPress == false)
                {
                    cell.m_bPress = true;
                    this.DataGridView.UpdateCellValue(this.ColumnIndex, rowIndex);
                }
            }
        }

        protected override void OnKeyUp(KeyEventArgs e, int rowIndex)
        {
            base.OnKeyUp(e, rowIndex);
            if (this.ReadOnly == false)
            {
                ExGridRoundButtonCell cell = (ExGridRoundButtonCell)this.DataGridView.Rows[rowIndex].Cells[this.ColumnIndex];

                // A null value is off, as for a click.
                if (e.Modifiers == Keys.None && e.KeyCode == Keys.Space && cell.m_bPress == true)
                {
                    object current = this.GetValue(rowIndex) ?? false;

                    if (current != null)
                    {
                        bool newValue;
                        if (current.GetType() == typeof(bool))
                        {
                            if ((bool)current == true)
                            {
                                newValue = false;
                            }
                            else
                            {
                                newValue = true;
                            }
                        }
                        else
                        {
                            newValue = true;
                        }

                        this.SetValue(rowIndex, newValue);

                        // The press is cleared and the cell redrawn only after the value is
                        // written, so the next paint shows the raised button.
                        cell.m_bPress = false;
                        this.DataGridView.UpdateCellValue(this.ColumnIndex, rowIndex);
                    }
                }
            }

        }

        protected override void OnLeave(int rowIndex, bool throughMouseClick)
        {
            base.OnLeave(rowIndex, throughMouseClick);

            if (this.ReadOnly == false)
            {
                ExGridRoundButtonCell cell = (ExGridRoundButtonCell)this.DataGridView.Rows[rowIndex].Cells[this.ColumnIndex];

                // Focus leaving while Space is held drops the press without toggling, since the
                // toggle happens only in OnKeyUp.
                if (cell.m_bPress == true)
                {
                    cell.m_bPress = false;
                    this.DataGridView.UpdateCellValue(this.ColumnIndex, rowIndex);
                }
            }

        }


        /// <summary>
        /// Works in cell coordinates: the rectangle sits at the padding offsets and takes its size
        /// from the visible part of the cell, with edges included. For a displayed 100 by 24 cell
        /// with padding 3, X from 3 to 96 and Y from 3 to 20 count as on the button.
        /// </summary>
        protected bool HitTest(int rowIndex, Point pt)
        {
            ExGridRoundButtonCell cell = (ExGridRoundButtonCell)this.DataGridView.Rows[rowIndex].Cells[this.ColumnIndex];

            Rectangle rect = this.DataGridView.GetCellDisplayRectangle(this.ColumnIndex, rowIndex, true);

            rect.Y = cell.Style.Padding.Top;
            rect.X = cell.Style.Padding.Left;
            rect.Width = rect.Width - cell.Style.Padding.Left - cell.Style.Padding.Right - 1;
            rect.Height = rect.Height - cell.Style.Padding.Top - cell.Style.Padding.Bottom - 1;

            if (this.DataGridView.Columns[this.ColumnIndex].DisplayIndex == 0)
            {
                rect.X = rect.X + 1;
                rect.Width = rect.Width - 1;
            }
            
            bool onButton = false;

            if (rect.Left <= pt.X && pt.X <= rect.Right && rect.Top <= pt.Y && pt.Y <= rect.Bottom)
            {
                onButton = true;
            }

            return onButton;
        }

        /// <summary>
        /// Hooked to the grid's MouseUp by OnMouseDown, so it sees a release anywhere on the grid,
        /// and e.Location here is in grid coordinates like GetCellDisplayRectangle. It acts on the
        /// grid's current cell, and only when that cell is exactly this type, not a subclass.
        /// </summary>
        private void MouseUp(object sender, MouseEventArgs e)
        {
            if (this.ReadOnly == false)
            {

                if (this.DataGridView != null)
                {
                    if (this.DataGridView.CurrentCell != null)
                    {
                        if (this.DataGridView.CurrentCell.GetType() == this.GetType())
                        {
                            ExGridRoundButtonCell cell = (ExGridRoundButtonCell)this.DataGridView.CurrentCell;

                            // Mono raises this before the cell's OnMouseUp: a release on the
                            // cell is left to that, which clears the flag itself.
                            if (cell.m_bClick == true && !this.DataGridView.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, false).Contains(e.Location))
                            {
                                cell.m_bMouse = false;
                                cell.m_bClick = false;
                                this.DataGridView.UpdateCellValue(cell.ColumnIndex, cell.RowIndex);
                            }
                            // Detaches whether or not the flags were cleared, so the handler stays
                            // on the event for at most one release once a round-button cell is
                            // current.
                            this.DataGridView.MouseUp -= m_MouseEventHandler;
                        }
                    }
                }
            }
        }


        [Browsable(true)]
        [Category("RoundButton")]
        [DefaultValue(0)]
        public int Round
        {
            get
            {
                return this.m_Round;
            }
            set
            {
                this.m_Round = value;
            }
        }

        /// <summary>
        /// Used only while the whole grid is disabled.
        /// </summary>
        [Browsable(true)]
        [Category("RoundButton")]
        public Color DisableBackColor
        {
            get
            {
                return this.m_DisableBackColor;
            }
            set
            {
                this.m_DisableBackColor = value;
            }
        }

        /// <summary>
        /// Button background on an enabled grid, whether the cell is editable or read-only.
        /// </summary>
        [Browsable(true)]
        [Category("RoundButton")]
        public Color ControlBackColor
        {
            get
            {
                return this.m_ControlBackColor;
            }
            set
            {
                this.m_ControlBackColor = value;
            }
        }

        /// <summary>
        /// Copied by Clone, so new row cells take the template's text. The getter never returns
        /// null, so DrawButtonText always receives a string.
        /// </summary>
        [Browsable(true)]
        [Category("RoundButton")]
        public string Text
        {
            get
            {
                if (m_Text == null)
                    return "";

                return this.m_Text;
            }
            set
            {
                this.m_Text = value;
            }
        }

        /// <summary>
        /// The cell's own default here is Hidden, while the column declares Flat; the cell
        /// constructor sets neither, so a new cell starts at the enum's zero value, Hidden.
        /// </summary>
        [Browsable(true)]
        [Category("RoundButton")]
        [DefaultValue(EnumReadOnlyDisplayMode.Hidden)]
        public EnumReadOnlyDisplayMode ReadOnlyDisplayMode
        {
            get
            {
                return this.m_Mode;
            }
            set
            {
                this.m_Mode = value;
            }
        }



    }
}
