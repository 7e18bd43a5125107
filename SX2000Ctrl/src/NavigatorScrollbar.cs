using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace SX2000Ctrl
{
    /// <summary>
    /// Scrollbar.
    /// </summary>
    public class NavigatorScrollbar : ToolStripItem
    {
        #region Fields

        /// <summary>
        /// If true, when it is arranged it is suppressed.
        /// </summary>
        private bool autoSize = false;

        #endregion
        /// <summary>
        /// Constructor.
        /// </summary>
        public NavigatorScrollbar()
        {
            try
            {
                // The base AutoSize is turned off so the toolstrip keeps the size that is set. The
                // public AutoSize below only stores a flag.
                base.AutoSize = false;
                m_Minimum = 0;
                m_Maximum = 100;
                m_Position = 0;
                m_PageChange = 10;
                m_nGrip = 0;
                m_PressX = -1;
                m_MouseFilter = new NSMouseFilter(this);
            }
            catch
            {
                // If construction fails, the base part is released before the exception goes on to
                // the caller.
                base.Dispose(true);
                throw;
            }
        }

        #region ReleaseResources

        /// <summary>
        /// Releases the resources.
        /// </summary>
        private void ReleaseResources()
        {
        }

        #endregion

        #region Property

        /// <summary>
        /// Gets or sets the lower limit values of the range of this scrollbar.
        /// </summary>
        Int32 m_Minimum;
        /// <summary>
        /// Gets or sets the lower limit values of the range of this scrollbar.
        /// </summary>
        [DefaultValue( 0)]
        [Browsable( true)]
        public Int32 Minimum
        {
            get
            {
                return m_Minimum;
            }
            set
            {
                if ( m_Minimum != value)
                {
                    m_Minimum = value;
                    // Raising Minimum pulls Position up with it without raising PositionChanged.
                    if ( m_Position < value)
                    {
                        m_Position = value;
                    }
                    CalcButtonRectPosition();
                }
            }
        }

        /// <summary>
        /// Gets or sets the upper limit values of the range of this scrollbar.
        /// </summary>
        Int32 m_Maximum;
        /// <summary>
        /// Gets or sets the upper limit values of the range of this scrollbar.
        /// </summary>
        [Browsable( true)]
        [DefaultValue( 100)]
        public Int32 Maximum
        {
            get
            {
                return m_Maximum;
            }
            set
            {
                if ( m_Maximum != value)
                {
                    m_Maximum = value;
                    // Lowering Maximum pulls Position down with it without raising
                    // PositionChanged.
                    if ( m_Position > value)
                    {
                        m_Position = value;
                    }
                    CalcButtonRectPosition();
                }
            }
        }

        /// <summary>
        /// Gets or sets a numeric value that represents the current position of the scroll box on the scroll bar control.
        /// </summary>
        Int32 m_Position;
        /// <summary>
        ///  Gets or sets a numeric value that represents the current position of the scroll box on the scroll bar control.
        /// </summary>
        [Browsable( true)]
        [DefaultValue( 0)]
        public Int32 Position
        {
            get
            {
                return m_Position;
            }
            set
            {
                SetPosition( value, true);
            }
        }

        /// <summary>
        /// Gets or sets the amount to change the value when moving the mouse wheel.
        /// </summary>
        Int32 m_PageChange;
        /// <summary>
        /// Gets or sets the amount to change the value when moving the mouse wheel.
        /// </summary>
        [DefaultValue( 10)]
        [Browsable( true)]
        public Int32 PageChange
        {
            get
            {
                return m_PageChange;
            }
            set
            {
                if ( m_PageChange != value)
                {
                    m_PageChange = value;
                    // PageChange also sets the thumb width, so the thumb is laid out again.
                    CalcButtonRectPosition();
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to notify the owner of the size changes.
        /// </summary>
        [DefaultValue( false)]
        [Browsable( false)]
        public new Boolean AutoSize
        {
            get
            {
                return this.autoSize;
            }
            set
            {
                this.autoSize = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the thumb is being dragged.
        /// </summary>
        public Boolean IsCapture
        {
            get
            {
                return m_bCapture;
            }
        }

        #endregion

        #region Event

        /// <summary>
        /// Position that is occurs when the change of this property.
        /// </summary>
        public event EventHandler PositionChanged;

        #endregion

        // ================================================================================
        #region Event handlar

        /// <summary>
        /// Layout事件的引发、重新定义控件的布局、指定客户的左、上、右和底。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLayout( LayoutEventArgs e)
        {
            base.OnLayout( e);
            // The thumb depends on Bounds, so it is laid out again whenever the layout changes.
            CalcButtonRectPosition();
        }

        /// <summary>
        /// 田绘制控件的事件。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint( PaintEventArgs e)
        {
            base.OnPaint( e);
            // The grip width needs a Graphics, so it is measured on the first paint and the thumb
            // is then laid out again. Until then CalcButtonRectPosition works with a grip of 0.
            if ( m_nGrip == 0)
            {
                if ( ScrollBarRenderer.IsSupported)
                {
                    Size gripSize = ScrollBarRenderer.GetThumbGripSize(
                        e.Graphics, ScrollBarState.Normal);
                    m_nGrip = gripSize.Width;
                }
                else
                {
                    // Without visual styles, half the system thumb width stands in as the grip.
                    m_nGrip = SystemInformation.HorizontalScrollBarThumbWidth / 2;
                }
                CalcButtonRectPosition();
            }

            ScrollBarState state = !Selected ? ScrollBarState.Normal : ScrollBarState.Hot;

            if ( ScrollBarRenderer.IsSupported)
            {
                ScrollBarRenderer.DrawRightHorizontalTrack( e.Graphics, e.ClipRectangle, state);
            }
            else
            {
                Brush brush
                    = new System.Drawing.Drawing2D.HatchBrush(
                    System.Drawing.Drawing2D.HatchStyle.Percent50, SystemColors.ScrollBar, Color.White);
                e.Graphics.FillRectangle( brush, e.ClipRectangle);
            }

            ScrollBarState barState = !m_bSelected ? ScrollBarState.Normal : ScrollBarState.Hot;

            // A drag in progress draws the thumb pressed whatever the hover state is.
            if ( m_PressX != -1)
            {
                barState = ScrollBarState.Pressed;
            }

            if ( ScrollBarRenderer.IsSupported)
            {
                ScrollBarRenderer.DrawHorizontalThumb(
                    e.Graphics, m_BtnRect, barState);
                ScrollBarRenderer.DrawHorizontalThumbGrip(
                    e.Graphics, m_BtnRect, barState);
            }
            else
            {
                ControlPaint.DrawButton(
                    e.Graphics, m_BtnRect, ButtonState.Normal);
            }
        }

        /// <summary>
        /// MouseDown事件的引发。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown( MouseEventArgs e)
        {
            base.OnMouseDown( e);
            if ( e.Button == MouseButtons.Left)
            {
                if ( m_BtnRect.Left <= e.Location.X && m_BtnRect.Right >= e.Location.X &&
                    m_BtnRect.Top <= e.Location.Y && m_BtnRect.Bottom >= e.Location.Y)
                {
                    // Remembers where in the thumb the press landed, so dragging keeps that offset
                    // under the pointer. -1 means no drag is in progress.
                    m_PressX = e.Location.X - m_BtnRect.Left;
                    m_bCapture = true;
                    // A ToolStripItem does not capture the mouse on its own, so an
                    // application-wide message filter sees later moves and the button release even
                    // when the pointer has left the item.
                    System.Windows.Forms.Application.AddMessageFilter( m_MouseFilter);
                }
            }
        }

        /// <summary>
        /// MouseLeave事件的引发。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave( EventArgs e)
        {
            base.OnMouseLeave( e);
            m_bSelected = false;
        }

        #endregion

        // ================================================================================
        #region Method

        /// <summary>
        /// Set a new position.
        /// </summary>
        /// <param name="newValue"></param>
        private void SetPosition( Int32 newValue, Boolean bCalc)
        {
            if ( newValue < m_Minimum)
            {
                newValue = m_Minimum;
            }
            if ( newValue > m_Maximum)
            {
                newValue = m_Maximum;
            }
            if ( m_Position != newValue)
            {
                // PositionChanged is raised only when the clamped value really differs from the
                // current one, so setting the same or an out-of-range value repeatedly gives one
                // notification at most.
                m_Position = newValue;
                if ( bCalc)
                {
                    CalcButtonRectPosition();
                }
                // The handler is copied first so it cannot change between the null check and the
                // call.
                EventHandler handler = PositionChanged;
                if ( handler != null)
                {
                    handler( this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// 计算按钮的区域。
        /// Calculate the area of the button.
        /// </summary>
        private void CalcButtonRectPosition()
        {
            Int32 x, cx;
            Int32 scrlRange = m_Maximum - m_Minimum;

            cx = Bounds.Width;
            x = 0;

            // When Maximum is not above Minimum the range is empty, so the thumb fills the whole
            // item at x 0 and no division by the range is done.
            if ( scrlRange > 0)
            {
                Int32 nWidth = Bounds.Width - m_nGrip;

                // Thumb width is the page's share of the track plus the grip width. With Minimum
                // 0, Maximum 100, PageChange 10, a 200-pixel-wide item and an 8-pixel grip, nWidth
                // is 192 and cx is 10*192/100+8 = 27.
                cx = m_PageChange * nWidth / scrlRange + m_nGrip;

                // Maps Position onto the free track length Bounds.Width - cx, so Minimum puts the
                // thumb at 0 and Maximum puts its right edge at Bounds.Width. In the example,
                // Position 50 gives (200-27)*50/100 = 86.
                x = (Bounds.Width - cx) * (m_Position - m_Minimum) / scrlRange;
            }
            m_BtnRect
                = new Rectangle(
                x, 0, cx, Bounds.Height);
            Invalidate();
        }

        /// <summary>
        /// 计算按钮的区域。
        /// </summary>
        private void CalcButtonRectPoint( Point pt)
        {
            Int32 scrlRange = m_Maximum - m_Minimum;

            if ( scrlRange <= 0)
            {
                m_BtnRect
                    = new Rectangle( 0, 0, Bounds.Width, Bounds.Height);
                // With an empty range the only value is Minimum.
                SetPosition( m_Minimum, false);
                return;
            }

            Int32 nWidth = Bounds.Width - m_nGrip;
            Int32 cx = m_PageChange * nWidth / scrlRange + m_nGrip;
            Int32 x = pt.X - m_PressX;

            // Clamps the thumb inside the item, so the value derived below stays between Minimum
            // and Maximum.
            if ( x < 0)
            {
                x = 0;
            }
            if ( x + cx > Bounds.Width)
            {
                x = Bounds.Width - cx;
            }

            m_BtnRect
                = new Rectangle(
                x, 0, cx, Bounds.Height);

            // With no free track the thumb cannot move, so Position stays as it is.
            if ( Bounds.Width == cx)
            {
                return;
            }

            // Converts the dragged left edge back to a value with truncating integer division.
            // Here x 86 gives 86*100/173 = 49, one below the 50 that produced 86.
            Int32 newValue = x * scrlRange / (Bounds.Width - cx) + m_Minimum;

            // xTest is how far x lies past the left edge that newValue maps back to; the next test
            // compares that against the same distance with its sign flipped.
            Int32 xTest
                = x - (Bounds.Width - cx) * (newValue - m_Minimum) / scrlRange;

            // Adds one to newValue when x lies past the spot newValue maps back to. In the example
            // 49 maps to 84, xTest is 2 and the left side is -2, so newValue becomes 50 and a
            // thumb drawn from a position reads back as that position.
            if ( (Bounds.Width - cx) * (newValue - m_Minimum) / scrlRange - x < xTest)
            {
                ++newValue;
            }

            // Passes false so the thumb rectangle set from the pointer is kept instead of being
            // snapped to the recomputed position while dragging.
            SetPosition( newValue, false);
        }

        /// <summary>
        /// 鼠标指针移动的子目录件。
        /// </summary>
        /// <param name="pt"></param>
        private void SubMouseMove( Point pt)
        {
            Boolean bReDraw = false;
            if ( pt.X >= m_BtnRect.Left && pt.X <= m_BtnRect.Right &&
                pt.Y >= m_BtnRect.Top && pt.Y <= m_BtnRect.Bottom)
            {
                if ( !m_bSelected)
                {
                    m_bSelected = true;
                    bReDraw = true;
                }
            }
            else if ( m_bSelected)
            {
                m_bSelected = false;
                bReDraw = true;
            }

            // While dragging, the thumb follows the pointer and redraws on every move. Otherwise
            // it redraws only when the hover state changes.
            if ( m_PressX != -1)
            {
                CalcButtonRectPoint( pt);

                Invalidate();
            }
            else if ( bReDraw)
            {
                Invalidate();
            }
        }

        /// <summary>
        /// 左键向上的子程序。
        /// </summary>
        private void LMouseUp()
        {
            // Clearing m_PressX ends the drag and the pressed look. The thumb is then placed again
            // from Position, which also undoes any sub-step offset left by the drag.
            m_PressX = -1;
            CalcButtonRectPosition();
            if ( m_bCapture)
            {
                m_bCapture = false;
            }
            // Removes the filter added at mouse down, ending the drag tracking. Every left button
            // release in the application arrives here while the filter is active.
            System.Windows.Forms.Application.RemoveMessageFilter( m_MouseFilter);
        }

        /// <summary>
        /// リソースを解放する時に呼ばれます。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose( Boolean disposing)
        {
            if ( disposing)
            {
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    base.Dispose( true);
                }
            }
            else
            {
                base.Dispose( false);
            }
        }

        #endregion

        private Int32 m_nGrip;
        Boolean m_bSelected;
        Rectangle m_BtnRect;
        private Int32 m_PressX;
        Boolean m_bCapture;
        NSMouseFilter m_MouseFilter;
        class NSMouseFilter : IMessageFilter
        {
            NavigatorScrollbar m_NS;

            public NSMouseFilter( NavigatorScrollbar ns)
            {
                m_NS = ns;
            }
            public Boolean PreFilterMessage( ref Message m)
            {
                switch ( m.Msg)
                {
                    case 0x0200: //WM_MOUSEMOVE
                        // Bit 0x0001 of wParam is MK_LBUTTON, so only moves with the left button
                        // held are handled.
                        if ( (m.WParam.ToInt32() & 0x0001) == 0x0001 && m_NS != null)
                        {
                            // lParam holds client coordinates of whichever window got the message,
                            // as signed 16-bit halves so positions left of or above it stay
                            // negative. They are taken to screen, then to the owning tool strip,
                            // then made relative to this item's bounds.
                            Point pt = Control.FromHandle( m.HWnd).
                                PointToScreen(
                                new Point(
                                (Int16)m.LParam.ToInt32(), (Int16)(m.LParam.ToInt32() >> 16)));
                            pt = m_NS.Parent.PointToClient( pt);
                            pt = new Point(
                                pt.X - m_NS.Bounds.X, pt.Y - m_NS.Bounds.Y);
                            m_NS.SubMouseMove( pt);
                        }
                        break;
                    case 0x0202: //WM_LBUTTONUP
                        if ( m_NS != null)
                        {
                            m_NS.LMouseUp();
                        }
                        break;
                }

                // Returns false so every message still reaches its normal target; the filter only
                // watches.
                return false;
            }
        }
    }
}
