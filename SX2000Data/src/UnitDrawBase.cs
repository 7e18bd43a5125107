/*
 * Base for unit drawings: it holds the image, name, location, brush and unit data that subclasses
 * fill, and lays out an image with a text label. A subclass sets m_Name and calls LoadImage, which
 * fetches the image resource of that name. Rect, ConnectRect and Draw share one rule: if the image
 * is taller than SX2000DEF.UNIT_HEIGHT minus the measured label height, the label sits beside the
 * image, otherwise above it. Setting Location calls RecalcLayout so composite units can move their
 * parts. Defaults are code NONE, an empty name, a null clone and no connections.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SX2000Data
{
    // ユニット描画ベースクラス
    public class UnitDrawBase : IUnitDraw
    {
        // ----- メンバー変数

        // ユニット描画物
        protected Image m_Image;
        // ユニット名称
        protected string m_Name;
        // ユニット描画位置
        protected Point m_Location;
        // ユニット描画ブラシ
        protected SolidBrush m_Brush;
        // ユニット描画物対応ユニットデータ
        protected IUnitData m_UnitData;

        // ----- メソッド

        // コンストラクタ
        public UnitDrawBase()
        {
            // Stays null until a subclass calls LoadImage; the size and draw paths here then fall
            // back to text only.
            m_Image = null;
            m_Name = null;

            // ブラシを設定
            m_Brush = new SolidBrush(Color.Black);
        }


        // ユニットコード取得
        public virtual EnumUnit Code
        {
            get
            {
                return EnumUnit.NONE;
            }
        }
        // ユニット表示名称取得
        public virtual string DispName
        {
            get
            {
                // Empty by default, so a unit without an override measures and draws an empty
                // label.
                return "";
            }
        }
        // コネクト用ユニット表示名称取得
        public virtual string ConnectDispName
        {
            get
            {
                // Defaults to the plain display name; device subclasses override it to add their
                // ID.
                return DispName;
            }
        }
        // ユニット描画位置取得／設定
        public virtual Point Location
        {
            get
            {
                return m_Location;
            }
            set
            {
                m_Location = value;
                // Runs after the location is stored, so a subclass layout reads the new position;
                // the base version does nothing.
                RecalcLayout();
            }
        }
        // ユニット描画物サイズ取得
        public virtual Size ImageSize
        {
            get
            {
                // Zero size when no image is loaded.
                Size sz = new Size(0, 0);
                Image im;

                im = m_Image;
                if(im != null)
                {
                    sz = im.Size;
                }
                return sz;
            }
        }
        // ユニット描画針矩形取得
        public virtual Rectangle Rect
        {
            get
            {
                Size sz = new Size(0, 0);
                // Starts as an empty box at the location; the branches below fill in the size.
                Rectangle rc = new Rectangle(m_Location, sz);

                // 表示文字列のピクセルサイズを取得　テキストの高さが固定されているため、実質幅を返します。
                Size stringSize = TextRenderer.MeasureText(DispName, Language.DefaultFont);

                Image im = m_Image;
                if(im != null)
                {
                    // Same test that ConnectRect and Draw use to choose between the beside and
                    // stacked layouts.
                    if(im.Height > SX2000DEF.UNIT_HEIGHT - stringSize.Height)    // │文字列│描画が、Imageの 高さ を超えていたら
                                                              //     ┏━━━━━━━┓          「文字列  」┃
                                                              //     ┃Image       ┃        右にずらす  ┃
                                                              //     ┗━━━━━━━┛          「        」┃
                    {
                        // Beside: e.g. a 48 by 40 image and a 60 by 15 label give 108 by 40.
                        rc.Width = m_Image.Size.Width + stringSize.Width;
                        rc.Height = m_Image.Height;
                    }
                    else                            // │文字列│描画が、Imageの 高さ を超えていなければ
                                                    //    「　　　┏━━━━━━━━━┓」
                                                    //    「　　　┃　　Image　　┃」 下にずらす
                                                    //    「文字列┗━━━━━━━━━┛」
                    {
                        // Stacked: width is the image width even when the label is wider, so the
                        // same example gives 48 by 55.
                        rc.Width = m_Image.Size.Width;
                        rc.Height = m_Image.Height + stringSize.Height;
                    }
                }
                else
                {
                    // 描画サイズ＝文字列のピクセルサイズ
                    rc.Size = stringSize;
                }
                return rc;
            }
        }
        // コネクト用ユニット描画矩形取得
        public virtual Rectangle ConnectRect
        {
            get
            {
                Size sz = new Size(0, 0);
                Rectangle rc = new Rectangle(m_Location, sz);

                // 表示文字列のピクセルサイズを取得　テキストの高さが固定されているため、実質幅を返します。
                Size stringSize = TextRenderer.MeasureText(ConnectDispName, Language.DefaultFont);

                Image im = m_Image;
                if(im != null)
                {
                    if(im.Height > SX2000DEF.UNIT_HEIGHT - stringSize.Height)    // │文字列│描画が、Imageの 高さ を超えていたら
                                                              //     ┏━━━━━━━┓          「文字列  」┃
                                                              //     ┃Image       ┃        右にずらす  ┃
                                                              //     ┗━━━━━━━┛          「        」┃
                    {
                        rc.Width = m_Image.Size.Width + stringSize.Width;
                        rc.Height = m_Image.Height;
                    }
                    else
                    {
                        // Stacked width is the wider of image and label; for the same 48 px image
                        // and 60 px label it is 60, unlike Rect.
                        if(m_Image.Size.Width > stringSize.Width)
                        {
                            rc.Width = m_Image.Size.Width;
                        }
                        else
                        {
                            rc.Width = stringSize.Width;
                        }
                        rc.Height = m_Image.Height + stringSize.Height;
                    }
                }
                else
                {
                    // 描画サイズ＝文字列のピクセルサイズ
                    rc.Size = stringSize;
                }
                return rc;
            }
        }
        // ユニットデータ取得／設定
        public virtual IUnitData Data
        {
            get
            {
                return m_UnitData;
            }
            set
            {
                // Any IUnitData is accepted; subclasses cast it to their own data type in
                // ConnectDispName.
                m_UnitData = value;
            }
        }
        // 描画
        public virtual void Draw(Graphics gr, DrawMode mode)
        {
            // Root mode draws DispName as a selection entry; other modes draw ConnectDispName,
            // with the label on the left when beside the image.
            Point ptDraw = new Point();
            StringFormat format = new StringFormat();

            // ユニット名称を描画
            // ----- ユニット選択画面描画
            if(mode == DrawMode.Root)
            {
                SizeF stringSize;

                // 表示文字列のサイズを取得
                stringSize = TextRenderer.MeasureText(DispName, Language.DefaultFont);

                Image im = m_Image;
                if(im != null)
                {
                    // stringSize is a SizeF here, so the comparison is done in floating point.
                    if(im.Height > SX2000DEF.UNIT_HEIGHT - stringSize.Height)    // │文字列│描画が、Imageの 高さ を超えていたら
                                                              //     ┏━━━━━━━┓          「文字列  」┃
                                                              //     ┃Image       ┃        右にずらす  ┃
                                                              //     ┗━━━━━━━┛          「        」┃
                    {
                        ptDraw.X = m_Location.X;
                        ptDraw.Y = m_Location.Y;
                        gr.DrawImage(m_Image, ptDraw);

                        // The label starts 20 px right of the image and is centred on its
                        // mid-height.
                        ptDraw.X = m_Image.Size.Width + m_Location.X + 20;
                        ptDraw.Y = m_Location.Y + m_Image.Size.Height / 2;

                        format.Alignment = StringAlignment.Near;
                        format.LineAlignment = StringAlignment.Center;

                        gr.DrawString(DispName, Language.DefaultFont, m_Brush, ptDraw, format);
                    }
                    else                            // │文字列│描画が、Imageの 高さ を超えていなければ
                                                    //    「　　　┏━━━━━━━━━┓」
                                                    //    「　　　┃　　Image　　┃」 下にずらす
                                                    //    「文字列┗━━━━━━━━━┛」
                    {
                        // The image is moved 15 px right and down by the label height to leave
                        // room above it.
                        ptDraw.X = m_Location.X + 15;
                        ptDraw.Y = m_Location.Y + (int)stringSize.Height;

                        gr.DrawImage(m_Image, ptDraw);

                        ptDraw.X = ptDraw.X + m_Image.Size.Width / 2;

                        format.Alignment = StringAlignment.Center;
                        // Far line alignment puts the label's bottom at the image's top, centred
                        // over its middle.
                        format.LineAlignment = StringAlignment.Far;

                        gr.DrawString(DispName, Language.DefaultFont, m_Brush, ptDraw, format);
                    }
                }
                else
                {
                    // Without an image the label alone is drawn from the top-left of the location.
                    ptDraw = m_Location;

                    format.Alignment = StringAlignment.Near;
                    format.LineAlignment = StringAlignment.Near;

                    gr.DrawString(DispName, Language.DefaultFont, m_Brush, ptDraw, format);
                }
            }
            // ----- ユニット調整画面描画
            else
            {
                // 文字列のピクセルサイズを取得　テキストの高さが固定されているため、実質幅を返します。
                Size stringSize = TextRenderer.MeasureText(ConnectDispName, Language.DefaultFont);

                // Same beside-or-stacked test as Root mode, but measured on ConnectDispName.
                if(m_Image != null)
                {
                    if(m_Image.Height > SX2000DEF.UNIT_HEIGHT - stringSize.Height)    // │文字列│描画が、Imageの 高さ を超えていたら
                                                                   //     ┏━━━━━━━┓          「文字列  」┃
                                                                   //     ┃Image       ┃        右にずらす  ┃
                                                                   //     ┗━━━━━━━┛          「        」┃

                    {
                        // The connect layout puts the label first and pushes the image right by
                        // the label width, matching ConnectRect's image-plus-label width.
                        ptDraw.X = m_Location.X + stringSize.Width;
                        ptDraw.Y = m_Location.Y;
                        gr.DrawImage(m_Image, ptDraw);

                        ptDraw.X = m_Location.X;
                        ptDraw.Y = m_Location.Y + m_Image.Size.Height / 2;

                        format.Alignment = StringAlignment.Near;
                        format.LineAlignment = StringAlignment.Center;

                        gr.DrawString(ConnectDispName, Language.DefaultFont, m_Brush, ptDraw, format);
                    }
                    else
                    {
                        // No 15 px shift here, unlike the Root stacked layout.
                        ptDraw.X = m_Location.X;
                        ptDraw.Y = m_Location.Y + (int)stringSize.Height;

                        gr.DrawImage(m_Image, ptDraw);

                        ptDraw.X = ptDraw.X + m_Image.Size.Width / 2;

                        format.Alignment = StringAlignment.Center;
                        format.LineAlignment = StringAlignment.Far;

                        gr.DrawString(ConnectDispName, Language.DefaultFont, m_Brush, ptDraw, format);
                    }
                }
                else
                {
                    ptDraw = m_Location;

                    format.Alignment = StringAlignment.Near;
                    format.LineAlignment = StringAlignment.Near;

                    // Without an image this branch draws DispName, not ConnectDispName.
                    gr.DrawString(DispName, Language.DefaultFont, m_Brush, ptDraw, format);
                }

            }
        }
        // クローン取得
        public virtual IUnitDraw Clone()
        {
            // Null by default; each subclass here supplies its own copy.
            return null;
        }
        // 接続可否
        public virtual bool CanConnect(EnumUnit code)
        {
            // Refuses every code unless a subclass overrides it, as the SX2000 CI, CO and SP
            // drawings do.
            return false;
        }
        // 描画物の読み込み
        protected virtual void LoadImage()
        {
            if(m_Name != null)
            {
                // as yields null when the resource is not an Image, leaving the text-only layout.
                m_Image = ResMng.Resource.GetObject(m_Name) as Image;
            }
        }
        // レイアウトの再計算
        protected virtual void RecalcLayout()
        {
        }
    }
}
