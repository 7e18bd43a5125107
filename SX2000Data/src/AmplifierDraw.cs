/*
 * Draws an amplifier as its own image followed by a row of parts: an optional ATT, an internally
 * owned speaker and an optional EL. RecalcLayout places these parts left to right, vertically
 * centred against the amplifier's Rect, whenever Location, ATT or EL is set. While a unit is
 * dragged, DragOverUnit records whether it is an ATT or an EL, and DrawDropRect, CheckPtInAtt and
 * CheckPtInEl compute the empty 40 by 30 slot where it would attach and test a point against it.
 * m_bDropRect carries the highlight state from one DrawDropRect call to the next so a drawn
 * highlight can be erased.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SX2000Data
{
    // Amplifier
    public class AmplifierDraw : UnitDrawBase
    {
        // ----- メンバー変数

        // 描画用ユニット
        ATTDraw m_ATT;
        ELDraw m_EL;
        /// <summary>
        /// Created in the constructor and replaced only in Clone, so RecalcLayout and the EL slot
        /// can read its Rect without a null check.
        /// </summary>
        SpeakerDraw m_Speaker;
        /// <summary>
        /// Holds only ATT, EL or NONE; the setter ignores other codes.
        /// </summary>
        EnumUnit m_DragOverUnit;
        Pen m_Pen;
        /// <summary>
        /// Thin red pen that redraws the slot outline when a highlight is erased.
        /// </summary>
        Pen m_PenRed1;
        /// <summary>
        /// Draws the highlight one pixel inside the slot.
        /// </summary>
        Pen m_PenRed2;
        /// <summary>
        /// Paints over the highlight's inset rectangle with white to erase it.
        /// </summary>
        Pen m_PenWhite;

        // 描画サイズ関連数値
        static int CONNECTUNIT_WIDTH = 40; // 接続ユニット枠
        /// <summary>
        /// Gap between the amplifier image and the speaker when no ATT is attached; with an ATT the
        /// two CONNECTLINE_WIDTH gaps around it are used instead.
        /// </summary>
        static int CONNECTLINE_WIDTH2 = 50; // 接続ユニット枠を除く横線長
        /// <summary>
        /// Spacing after the amplifier image before an ATT, after an ATT, and after the speaker
        /// before an EL or the EL slot.
        /// </summary>
        static int CONNECTLINE_WIDTH = 20; // 横線長
        /// <summary>
        /// True while a drop highlight is painted; it persists between DrawDropRect calls so that a
        /// later call with the point outside the slot knows to erase it.
        /// </summary>
        bool m_bDropRect;

        // ----- メソッド

        // コンストラクタ
        public AmplifierDraw()
        {
            // The name must be set before LoadImage, which looks up the image resource by m_Name.
            m_Name = "Amplifier";
            LoadImage();

            // ブラシを設定
            m_Brush = new SolidBrush(Color.Black);

            // スピーカーは内部で作成
            m_Speaker = new SpeakerDraw();

            // ペンを初期化
            m_Pen = new Pen(Color.Black);
            m_PenRed1 = new Pen(Color.Red, 2);
            m_PenRed2 = new Pen(Color.Red, 4);
            m_PenWhite = new Pen(Color.White, 4);

            m_bDropRect = false;
        }
        ///////////////////////////
        // プロパティー
        ///////////////////////////

        // ユニットコード取得
        public override EnumUnit Code
        {
            get
            {
                return EnumUnit.Amplifier;
            }
        }
        // ユニット表示名称取得
        public override string DispName
        {
            get
            {
                return Language.Current.Comm.AMP.Text;
            }
        }

        // ATTの参照を取得／設定
        public ATTDraw ATT
        {
            get
            {
                return m_ATT;
            }
            set
            {
                m_ATT = value;
                // Re-running the layout moves the speaker right to make room for the ATT, or back
                // to the CONNECTLINE_WIDTH2 gap when set to null.
                RecalcLayout();
            }
        }

        // ELの参照を取得／設定
        public ELDraw EL
        {
            get
            {
                return m_EL;
            }
            set
            {
                m_EL = value;
                // Re-running the layout places the new EL right of the speaker; the ATT and
                // speaker positions do not depend on the EL.
                RecalcLayout();
            }
        }
        ///////////////////////////
        // メソッド
        ///////////////////////////

        // ドラッグオーバー中のユニット取得／設定
        public EnumUnit DragOverUnit
        {
            get
            {
                return m_DragOverUnit;
            }
            set
            {
                // Any other code is dropped and the previous value is kept.
                switch(value)
                {
                    case EnumUnit.ATT:
                    case EnumUnit.EL:
                    case EnumUnit.NONE:
                        m_DragOverUnit = value;
                        break;
                }
            }
        }
        // 描画
        public override void Draw(Graphics gr, DrawMode mode)
        {
            // Draws only the amplifier's own image and label via the base layout; the ATT, speaker
            // and EL are not drawn here.
            base.Draw(gr, mode);
        }
        // ドロップ目印四角を描画
        public bool DrawDropRect(Graphics gr, Point ptDrop)
        {
            Rectangle rc = new Rectangle();

            // Rect is the base image-plus-label box, so the slot is centred on that whole height;
            // example: height 60 puts the 30 px slot's top 15 px below the location.
            int nHeight = Rect.Height;  // スピーカーの高さ = アンプ高さ

            // ----- ATT確認
            if(m_ATT == null)
            {
                // ATTがドラッグオーバーしていれば
                if(m_DragOverUnit == EnumUnit.ATT)
                {
                    // ATT描画位置を計算
                    rc = new Rectangle(
                        m_Location.X + m_Image.Width + 5,
                        m_Location.Y + (nHeight - 30) / 2,
                        CONNECTUNIT_WIDTH,
                        30
                    );
                    // ドロップ座標がATT上にあるか
                    if(rc.Left <= ptDrop.X && ptDrop.X < rc.Right
                        && rc.Top <= ptDrop.Y && ptDrop.Y < rc.Bottom)
                    {
                        // ATT対象四角形範囲内
                        // ドロップ目標四角表示状態
                        m_bDropRect = true;
                        // The 4 px highlight is inset by one pixel on each side, so for a 40 by 30
                        // slot it is drawn on a 38 by 28 rectangle.
                        Rectangle rc2 = new Rectangle(rc.X + 1, rc.Y + 1, rc.Width - 2, rc.Height - 2);
                        gr.DrawRectangle(m_PenRed2, rc2);
                    }
                    else
                    {
                        // Erasing happens only once after a highlight: white covers the thick red,
                        // then the thin red outline of the slot is redrawn and the flag cleared.
                        if(m_bDropRect)
                        {
                            // 消去
                            Rectangle rc2 = new Rectangle(rc.X + 1, rc.Y + 1, rc.Width - 2, rc.Height - 2);
                            gr.DrawRectangle(m_PenWhite, rc2);
                            gr.DrawRectangle(m_PenRed1, rc);
                            m_bDropRect = false;
                        }
                    }
                }
            }

            // ----- EL確認
            if(m_EL == null)
            {
                // ELがドラッグオーバーしていれば
                if(m_DragOverUnit == EnumUnit.EL)
                {
                    // The EL slot follows the speaker's current rectangle, which RecalcLayout set,
                    // CONNECTLINE_WIDTH to its right.
                    rc = m_Speaker.Rect;
                    // EL描画位置を計算
                    rc = new Rectangle(
                        rc.Right + CONNECTLINE_WIDTH,
                        m_Location.Y + (nHeight - 30) / 2,
                        CONNECTUNIT_WIDTH,
                        30
                    );
                    // ドロップ座標がEL上にあるか
                    if(rc.Left <= ptDrop.X && ptDrop.X < rc.Right
                        && rc.Top <= ptDrop.Y && ptDrop.Y < rc.Bottom)
                    {
                        // EL対象四角形範囲内
                        // ドロップ目標四角表示状態
                        m_bDropRect = true;
                        Rectangle rc2 = new Rectangle(rc.X + 1, rc.Y + 1, rc.Width - 2, rc.Height - 2);
                        gr.DrawRectangle(m_PenRed2, rc2);
                    }
                    else
                    {
                        if(m_bDropRect)
                        {
                            // 消去
                            Rectangle rc2 = new Rectangle(rc.X + 1, rc.Y + 1, rc.Width - 2, rc.Height - 2);
                            gr.DrawRectangle(m_PenWhite, rc2);
                            gr.DrawRectangle(m_PenRed1, rc);
                            m_bDropRect = false;
                        }
                    }
                }
            }

            // Because DragOverUnit holds one code, at most one of the two blocks above acts per
            // call, and both share this single flag.
            return m_bDropRect;
        }
        // クローン取得
        public override IUnitDraw Clone()
        {
            // The pens are shared with the original; ATT, EL and the speaker are copied, so
            // moving the copy leaves the original's parts in place.
            AmplifierDraw clone = (AmplifierDraw)MemberwiseClone();
            clone.m_Speaker = (SpeakerDraw)m_Speaker.Clone();
            if(m_ATT != null)
                clone.m_ATT = (ATTDraw)m_ATT.Clone();
            if(m_EL != null)
                clone.m_EL = (ELDraw)m_EL.Clone();
            return clone;
        }
        // 領域判定種別
        public enum CheckPtType : int
        {
            /// <summary>
            /// Unit tests an attached part's own rectangle; Drop tests the empty slot for a part
            /// being dragged.
            /// </summary>
            Unit = 0,
            Drop,
        };
        // ATT領域判定
        public bool CheckPtInAtt(CheckPtType type, Point pt)
        {
            bool ret = false;

            // 接続先ユニット判定
            if(type == CheckPtType.Unit)
            {
                // ATT確認
                if(m_ATT != null)
                {
                    Rectangle rc = m_ATT.Rect;
                    // Bounds are half-open: a point on the right or bottom edge is outside, e.g.
                    // for a rectangle at X 120 with width 40, X 159 hits and X 160 misses.
                    if(rc.Left <= pt.X && pt.X < rc.Right
                        && rc.Top <= pt.Y && pt.Y < rc.Bottom)
                    {
                        ret = true;
                    }
                }
            }
            // ドロップ先判定
            else if(type == CheckPtType.Drop)
            {
                // ATTがないなら判定
                if(m_ATT == null)
                {
                    // ATTがドラッグオーバーしていれば
                    if(m_DragOverUnit == EnumUnit.ATT)
                    {
                        // ATT描画位置を計算
                        Rectangle rc = Rect;
                        // Same slot geometry as in DrawDropRect, so a point that lights the
                        // highlight also counts as a drop here; both must change together.
                        Rectangle rct = new Rectangle(
                            m_Location.X + m_Image.Width + 5,
                            m_Location.Y + (rc.Height - 30) / 2,
                            CONNECTUNIT_WIDTH,
                            30
                        );
                        // ドロップ座標がATT上にあるか
                        if(rct.Left <= pt.X && pt.X < rct.Right
                            && rct.Top <= pt.Y && pt.Y < rct.Bottom)
                        {
                            // ATT対象四角形範囲内
                            ret = true;
                        }
                    }
                }
            }

            return ret;
        }
        // EL領域判定
        public bool CheckPtInEl(CheckPtType type, Point pt)
        {
            bool ret = false;

            // 接続先ユニット判定
            if(type == CheckPtType.Unit)
            {
                // EL確認
                if(m_EL != null)
                {
                    Rectangle rc = m_EL.Rect;
                    if(rc.Left <= pt.X && pt.X < rc.Right
                        && rc.Top <= pt.Y && pt.Y < rc.Bottom)
                    {
                        ret = true;
                    }
                }
            }
            // ドロップ先判定
            else if(type == CheckPtType.Drop)
            {
                // ELがないなら判定
                if(m_EL == null)
                {
                    // ELがドラッグオーバーしていれば
                    if(m_DragOverUnit == EnumUnit.EL)
                    {
                        // EL描画位置を計算
                        Rectangle rcSpeaker = m_Speaker.Rect;
                        Rectangle rcAmp = Rect;
                        Rectangle rc = new Rectangle(
                            rcSpeaker.Right + CONNECTLINE_WIDTH,
                            m_Location.Y + (rcAmp.Height - 30) / 2,
                            CONNECTUNIT_WIDTH,
                            30
                        );
                        // ドロップ座標がEL上にあるか
                        if(rc.Left <= pt.X && pt.X < rc.Right
                            && rc.Top <= pt.Y && pt.Y < rc.Bottom)
                        {
                            // EL対象四角形範囲内
                            ret = true;
                        }
                    }
                }
            }

            return ret;
        }
        // レイアウトの再計算
        protected override void RecalcLayout()
        {
            Rectangle rc = Rect;

            Rectangle rc1 = new Rectangle();
            Point ptATT, ptSpeaker, ptEL;
            int y;

            // -------- 初期位置
            ptSpeaker = new Point(m_Location.X + m_Image.Width + CONNECTLINE_WIDTH,
                                m_Location.Y);
            // -------- ATT,Speaker,EL,原点から配置
            // ATTを配置
            ATTDraw att = m_ATT;
            // Example: amplifier at X 100 with a 50 px image and a 40 px ATT puts the ATT at 170
            // and the speaker at 170 + 40 + 20 = 230; without an ATT the speaker goes to 100 + 50
            // + 50 = 200.
            if(att != null)
            {
                // 配置
                rc1 = att.Rect;
                y = (rc.Height - rc1.Height) / 2;   // Amplifierに対するATT配置座標
                ptATT = new Point(ptSpeaker.X, ptSpeaker.Y + y);
                m_ATT.Location = ptATT;

                ptSpeaker.X = rc1.Width + ptSpeaker.X + CONNECTLINE_WIDTH;
            }
            else
            {
                ptSpeaker.X = m_Location.X + m_Image.Width + CONNECTLINE_WIDTH2;
            }

            // Speaker
            rc1 = m_Speaker.Rect;
            y = (rc.Height - rc1.Height) / 2;   // Amplifierに対するSpeaker配置座標
            m_Speaker.Location = new Point(ptSpeaker.X, ptSpeaker.Y + y);
            // After this, ptSpeaker.X is where the EL goes: speaker left plus its width plus 20,
            // e.g. 230 + 30 + 20 = 280.
            ptSpeaker.X = rc1.Width + ptSpeaker.X + CONNECTLINE_WIDTH;

            // EL
            ELDraw el = m_EL;
            if(el != null)
            {
                rc1 = el.Rect;
                y = (rc.Height - rc1.Height) / 2;   // Amplifierに対するEL配置座標
                // 配置
                ptEL = new Point(ptSpeaker.X, ptSpeaker.Y + y);
                m_EL.Location = ptEL;
            }
        }
    }
}
