/*
 * Edits the sequence sound patterns stored in CurrentDatas.SM.Pattern.EMSeqSound. Each pattern has
 * a name, an event message for each of three phases, and durations for phases 1 and 2. InitCtrl
 * builds the message and time lists. DispEMSeqSound then loads the selected pattern into the
 * controls while m_bNoUpdate is set. The change handlers write user edits straight back into that
 * pattern object. A phase's group is enabled only when the earlier phase durations are non-zero.
 * Copy and paste pass a cloned pattern through the shared CurrentDatas.CopyEMSeqPattern slot.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using SX2000Data;
using SX2000Ctrl;

namespace SX2000Ptn
{
    /// <summary>
    /// 非常放送発報 の概要の説明です。
    /// </summary>
    public partial class EMSeqSound : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Panel pnPatternTitle;
        private System.Windows.Forms.Button btnNumUp;
        private System.Windows.Forms.Button btnNumDown;
        private SX2000Ctrl.ExComboBox cmbNum;
        private System.Windows.Forms.Label lbNumber;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox grpPhase1;
        private System.Windows.Forms.Label lblP1TimeT;
        private System.Windows.Forms.Label lblP1MsgT;
        private System.Windows.Forms.Label lblP1Type;
        private System.Windows.Forms.GroupBox grpPhase2;
        private System.Windows.Forms.Label lblP2Type;
        private System.Windows.Forms.Label lblP2TimeT;
        private System.Windows.Forms.Label lblP2MsgT;
        private System.Windows.Forms.GroupBox grpPhase3;
        private System.Windows.Forms.Label lblP3Type;
        private System.Windows.Forms.Label lblP3TimeT;
        private System.Windows.Forms.Label lblP3MsgT;
        private System.Windows.Forms.Label lblP3Time;
        private System.Windows.Forms.PictureBox picLine;

        /// <summary>
        /// Each message combo lists its items in m_Input order. Only phases 1 and 2 have a time
        /// combo; phase 3 shows the fixed label lblP3Time instead.
        /// </summary>
        private SX2000Ctrl.ExComboBox cmbP3Msg;
        private SX2000Ctrl.ExComboBox cmbP2Time;
        private SX2000Ctrl.ExComboBox cmbP2Msg;
        private SX2000Ctrl.ExComboBox cmbP1Time;
        private SX2000Ctrl.ExComboBox cmbP1Msg;
        private SX2000Ctrl.ExTextBox tbName;
        private SX2000Ctrl.RoundButton btnCopy;
        private SX2000Ctrl.RoundButton btnPast;
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;


        /// <summary>
        /// DispEMSeqSoundType uses these as label backgrounds: Gold for Alart events, Orange for
        /// Evacuation events, and White for anything else, including no selection.
        /// </summary>
        private static System.Drawing.Color m_ColorAlart = Color.Gold;
        private static System.Drawing.Color m_ColorEvac = Color.Orange;
        private static System.Drawing.Color m_ColorNone = Color.White;

        /// <summary>
        /// When true, change handlers skip writing to the pattern data. Set it around every
        /// programmatic fill of the controls so that displaying a pattern never rewrites it.
        /// </summary>
        private bool		m_bNoUpdate;
        /// <summary>
        /// Holds event numbers, and item i of each message combo shows event m_Input[i]. InitCtrl
        /// replaces the list each time it runs, so any index taken from a message combo is valid
        /// only against the list built in that same run.
        /// </summary>
        private ArrayList   m_Input;

        /// <summary>
        /// Fills the pattern number list before InitCtrl and DispEMSeqSound, because both read
        /// cmbNum.SelectedIndex. If anything throws, the finally block disposes the half-built
        /// control.
        /// </summary>
        public EMSeqSound()
        {
            bool bResult = false;
            try
            {
                // Set before InitializeComponent and the number list fill so that setting
                // SelectedIndex = 0 does not run DispEMSeqSound before the message lists exist.
                m_bNoUpdate = true;

                //
                // Windows フォーム デザイナ サポートに必要です。
                //
                InitializeComponent();
                // Must follow InitializeComponent, because it replaces the designer texts and
                // fonts with those of the current language.
                SetLang();

                // Only a placeholder until InitCtrl assigns the real list a few lines below.
                m_Input = new ArrayList();

                (cmbNum as ComboBox).Items.Clear();
                // Items show one-based numbers, but the selected index is used directly as the
                // pattern index. Example: item "3" is index 2 and edits EMSeqSound[2].
                for (int i = 0; i < SX2000DEF.EMSEQSOUNDPTN_MAX; i++)
                {
                    (cmbNum as ComboBox).Items.Add(String.Format("{0}", i + 1));
                }
                (cmbNum as ComboBox).SelectedIndex = 0;

                m_bNoUpdate = false;

                // InitCtrl must run before DispEMSeqSound, because the display step sets
                // SelectedIndex on the message and time combos, and those combos must already hold
                // items.
                InitCtrl();
                DispEMSeqSound();

                // In read-only mode the copy and paste buttons are hidden entirely, while
                // DispEMSeqSound disables the input groups and the name box separately.
                btnPast.Visible = (CurrentDatas.ReadOnly == false) ? true : false;
                btnCopy.Visible = (CurrentDatas.ReadOnly == false) ? true : false;

                bResult = true;
            }
            finally
            {
                if (bResult == false)
                {
                    // コンストラクタが失敗したときは破棄する
                    this.Dispose();
                }
            }
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose. The base call sits in
            // finally so it still runs if releasing a component throws.
            if (disposing)
            {
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                // Finalizer path: only the base cleanup runs, with no managed components touched.
                base.Dispose(disposing);
            }
        }

        #region コンポーネント デザイナで生成されたコード 
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。 
        /// このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EMSeqSound));
            this.pnPatternTitle = new System.Windows.Forms.Panel();
            this.btnCopy = new SX2000Ctrl.RoundButton();
            this.btnPast = new SX2000Ctrl.RoundButton();
            this.tbName = new SX2000Ctrl.ExTextBox();
            this.picLine = new System.Windows.Forms.PictureBox();
            this.btnNumUp = new System.Windows.Forms.Button();
            this.btnNumDown = new System.Windows.Forms.Button();
            this.cmbNum = new SX2000Ctrl.ExComboBox();
            this.lbNumber = new System.Windows.Forms.Label();
            this.lbName = new System.Windows.Forms.Label();
            this.lbTitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpPhase3 = new System.Windows.Forms.GroupBox();
            this.cmbP3Msg = new SX2000Ctrl.ExComboBox();
            this.lblP3Time = new System.Windows.Forms.Label();
            this.lblP3Type = new System.Windows.Forms.Label();
            this.lblP3TimeT = new System.Windows.Forms.Label();
            this.lblP3MsgT = new System.Windows.Forms.Label();
            this.grpPhase2 = new System.Windows.Forms.GroupBox();
            this.cmbP2Time = new SX2000Ctrl.ExComboBox();
            this.cmbP2Msg = new SX2000Ctrl.ExComboBox();
            this.lblP2Type = new System.Windows.Forms.Label();
            this.lblP2TimeT = new System.Windows.Forms.Label();
            this.lblP2MsgT = new System.Windows.Forms.Label();
            this.grpPhase1 = new System.Windows.Forms.GroupBox();
            this.cmbP1Time = new SX2000Ctrl.ExComboBox();
            this.cmbP1Msg = new SX2000Ctrl.ExComboBox();
            this.lblP1Type = new System.Windows.Forms.Label();
            this.lblP1TimeT = new System.Windows.Forms.Label();
            this.lblP1MsgT = new System.Windows.Forms.Label();
            this.pnPatternTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLine)).BeginInit();
            this.panel1.SuspendLayout();
            this.grpPhase3.SuspendLayout();
            this.grpPhase2.SuspendLayout();
            this.grpPhase1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnPatternTitle
            // 
            this.pnPatternTitle.Controls.Add(this.btnCopy);
            this.pnPatternTitle.Controls.Add(this.btnPast);
            this.pnPatternTitle.Controls.Add(this.tbName);
            this.pnPatternTitle.Controls.Add(this.picLine);
            this.pnPatternTitle.Controls.Add(this.btnNumUp);
            this.pnPatternTitle.Controls.Add(this.btnNumDown);
            this.pnPatternTitle.Controls.Add(this.cmbNum);
            this.pnPatternTitle.Controls.Add(this.lbNumber);
            this.pnPatternTitle.Controls.Add(this.lbName);
            this.pnPatternTitle.Controls.Add(this.lbTitle);
            this.pnPatternTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnPatternTitle.Location = new System.Drawing.Point(0, 0);
            this.pnPatternTitle.Name = "pnPatternTitle";
            this.pnPatternTitle.Size = new System.Drawing.Size(766, 115);
            this.pnPatternTitle.TabIndex = 0;
            // 
            // btnCopy
            // 
            this.btnCopy.DisableBackColor = System.Drawing.SystemColors.Control;
            this.btnCopy.Location = new System.Drawing.Point(517, 38);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(79, 32);
            this.btnCopy.TabIndex = 8;
            this.btnCopy.Text = "コピー";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnCopy_MouseClick);
            // 
            // btnPast
            // 
            this.btnPast.DisableBackColor = System.Drawing.SystemColors.Control;
            this.btnPast.Location = new System.Drawing.Point(420, 38);
            this.btnPast.Name = "btnPast";
            this.btnPast.Size = new System.Drawing.Size(79, 32);
            this.btnPast.TabIndex = 7;
            this.btnPast.Text = "貼付け";
            this.btnPast.UseVisualStyleBackColor = true;
            this.btnPast.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnPast_MouseClick);
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(100, 80);
            this.tbName.MaxByteLength = 32;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(300, 19);
            this.tbName.TabIndex = 6;
            this.tbName.Leave += new System.EventHandler(this.tbName_Leave);
            this.tbName.TextChanged += new System.EventHandler(this.tbName_TextChanged);
            // 
            // picLine
            // 
            this.picLine.BackColor = System.Drawing.Color.Black;
            this.picLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.picLine.Location = new System.Drawing.Point(0, 114);
            this.picLine.Name = "picLine";
            this.picLine.Size = new System.Drawing.Size(766, 1);
            this.picLine.TabIndex = 243;
            this.picLine.TabStop = false;
            // 
            // btnNumUp
            // 
            this.btnNumUp.BackColor = System.Drawing.SystemColors.Control;
            this.btnNumUp.Image = ((System.Drawing.Image)(resources.GetObject("btnNumUp.Image")));
            this.btnNumUp.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnNumUp.Location = new System.Drawing.Point(188, 49);
            this.btnNumUp.Name = "btnNumUp";
            this.btnNumUp.Size = new System.Drawing.Size(20, 20);
            this.btnNumUp.TabIndex = 4;
            this.btnNumUp.UseVisualStyleBackColor = false;
            this.btnNumUp.Click += new System.EventHandler(this.btnNumUp_Click);
            // 
            // btnNumDown
            // 
            this.btnNumDown.BackColor = System.Drawing.SystemColors.Control;
            this.btnNumDown.Image = ((System.Drawing.Image)(resources.GetObject("btnNumDown.Image")));
            this.btnNumDown.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnNumDown.Location = new System.Drawing.Point(100, 50);
            this.btnNumDown.Name = "btnNumDown";
            this.btnNumDown.Size = new System.Drawing.Size(20, 20);
            this.btnNumDown.TabIndex = 2;
            this.btnNumDown.UseVisualStyleBackColor = false;
            this.btnNumDown.Click += new System.EventHandler(this.btnNumDown_Click);
            // 
            // cmbNum
            // 
            this.cmbNum.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNum.FormattingEnabled = true;
            this.cmbNum.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.cmbNum.Items.AddRange(new object[] {
            "1"});
            this.cmbNum.Location = new System.Drawing.Point(125, 50);
            this.cmbNum.Name = "cmbNum";
            this.cmbNum.Size = new System.Drawing.Size(57, 20);
            this.cmbNum.TabIndex = 3;
            this.cmbNum.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.cmbNum.SelectedIndexChanged += new System.EventHandler(this.cmbNum_SelectedIndexChanged);
            // 
            // lbNumber
            // 
            this.lbNumber.Location = new System.Drawing.Point(30, 50);
            this.lbNumber.Name = "lbNumber";
            this.lbNumber.Size = new System.Drawing.Size(65, 20);
            this.lbNumber.TabIndex = 1;
            this.lbNumber.Text = "Number";
            this.lbNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbName
            // 
            this.lbName.Location = new System.Drawing.Point(33, 80);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(65, 20);
            this.lbName.TabIndex = 5;
            this.lbName.Text = "Name";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbTitle.Location = new System.Drawing.Point(15, 15);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(178, 16);
            this.lbTitle.TabIndex = 0;
            this.lbTitle.Text = "非常シーケンス音源設定";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.grpPhase3);
            this.panel1.Controls.Add(this.grpPhase2);
            this.panel1.Controls.Add(this.grpPhase1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 115);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(766, 439);
            this.panel1.TabIndex = 1;
            // 
            // grpPhase3
            // 
            this.grpPhase3.Controls.Add(this.cmbP3Msg);
            this.grpPhase3.Controls.Add(this.lblP3Time);
            this.grpPhase3.Controls.Add(this.lblP3Type);
            this.grpPhase3.Controls.Add(this.lblP3TimeT);
            this.grpPhase3.Controls.Add(this.lblP3MsgT);
            this.grpPhase3.Location = new System.Drawing.Point(18, 266);
            this.grpPhase3.Name = "grpPhase3";
            this.grpPhase3.Size = new System.Drawing.Size(462, 112);
            this.grpPhase3.TabIndex = 2;
            this.grpPhase3.TabStop = false;
            this.grpPhase3.Text = "第３フェーズ";
            // 
            // cmbP3Msg
            // 
            this.cmbP3Msg.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbP3Msg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbP3Msg.FormattingEnabled = true;
            this.cmbP3Msg.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.cmbP3Msg.Location = new System.Drawing.Point(101, 34);
            this.cmbP3Msg.Name = "cmbP3Msg";
            this.cmbP3Msg.Size = new System.Drawing.Size(247, 20);
            this.cmbP3Msg.TabIndex = 1;
            this.cmbP3Msg.TextAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.cmbP3Msg.SelectedIndexChanged += new System.EventHandler(this.cmbMsg_SelectedIndexChanged);
            // 
            // lblP3Time
            // 
            this.lblP3Time.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblP3Time.Location = new System.Drawing.Point(101, 66);
            this.lblP3Time.Name = "lblP3Time";
            this.lblP3Time.Size = new System.Drawing.Size(91, 20);
            this.lblP3Time.TabIndex = 4;
            this.lblP3Time.Text = "連続";
            this.lblP3Time.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblP3Type
            // 
            this.lblP3Type.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblP3Type.Location = new System.Drawing.Point(361, 32);
            this.lblP3Type.Name = "lblP3Type";
            this.lblP3Type.Size = new System.Drawing.Size(80, 23);
            this.lblP3Type.TabIndex = 2;
            this.lblP3Type.Text = "復旧";
            this.lblP3Type.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblP3TimeT
            // 
            this.lblP3TimeT.AutoSize = true;
            this.lblP3TimeT.Location = new System.Drawing.Point(10, 70);
            this.lblP3TimeT.Name = "lblP3TimeT";
            this.lblP3TimeT.Size = new System.Drawing.Size(53, 12);
            this.lblP3TimeT.TabIndex = 3;
            this.lblP3TimeT.Text = "継続時間";
            // 
            // lblP3MsgT
            // 
            this.lblP3MsgT.Location = new System.Drawing.Point(10, 37);
            this.lblP3MsgT.Name = "lblP3MsgT";
            this.lblP3MsgT.Size = new System.Drawing.Size(72, 16);
            this.lblP3MsgT.TabIndex = 0;
            this.lblP3MsgT.Text = "メッセージ";
            // 
            // grpPhase2
            // 
            this.grpPhase2.Controls.Add(this.cmbP2Time);
            this.grpPhase2.Controls.Add(this.cmbP2Msg);
            this.grpPhase2.Controls.Add(this.lblP2Type);
            this.grpPhase2.Controls.Add(this.lblP2TimeT);
            this.grpPhase2.Controls.Add(this.lblP2MsgT);
            this.grpPhase2.Location = new System.Drawing.Point(18, 144);
            this.grpPhase2.Name = "grpPhase2";
            this.grpPhase2.Size = new System.Drawing.Size(462, 112);
            this.grpPhase2.TabIndex = 1;
            this.grpPhase2.TabStop = false;
            this.grpPhase2.Text = "第２フェーズ";
            // 
            // cmbP2Time
            // 
            this.cmbP2Time.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbP2Time.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbP2Time.FormattingEnabled = true;
            this.cmbP2Time.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.cmbP2Time.Location = new System.Drawing.Point(101, 66);
            this.cmbP2Time.Name = "cmbP2Time";
            this.cmbP2Time.Size = new System.Drawing.Size(91, 20);
            this.cmbP2Time.TabIndex = 4;
            this.cmbP2Time.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.cmbP2Time.SelectedIndexChanged += new System.EventHandler(this.cmbTime_SelectedIndexChanged);
            // 
            // cmbP2Msg
            // 
            this.cmbP2Msg.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbP2Msg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbP2Msg.FormattingEnabled = true;
            this.cmbP2Msg.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.cmbP2Msg.Location = new System.Drawing.Point(101, 34);
            this.cmbP2Msg.Name = "cmbP2Msg";
            this.cmbP2Msg.Size = new System.Drawing.Size(247, 20);
            this.cmbP2Msg.TabIndex = 1;
            this.cmbP2Msg.TextAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.cmbP2Msg.SelectedIndexChanged += new System.EventHandler(this.cmbMsg_SelectedIndexChanged);
            // 
            // lblP2Type
            // 
            this.lblP2Type.BackColor = System.Drawing.Color.Tomato;
            this.lblP2Type.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblP2Type.Location = new System.Drawing.Point(361, 32);
            this.lblP2Type.Name = "lblP2Type";
            this.lblP2Type.Size = new System.Drawing.Size(80, 23);
            this.lblP2Type.TabIndex = 2;
            this.lblP2Type.Text = "避難";
            this.lblP2Type.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblP2TimeT
            // 
            this.lblP2TimeT.AutoSize = true;
            this.lblP2TimeT.Location = new System.Drawing.Point(10, 69);
            this.lblP2TimeT.Name = "lblP2TimeT";
            this.lblP2TimeT.Size = new System.Drawing.Size(73, 12);
            this.lblP2TimeT.TabIndex = 3;
            this.lblP2TimeT.Text = "継続時間(分)";
            // 
            // lblP2MsgT
            // 
            this.lblP2MsgT.Location = new System.Drawing.Point(10, 37);
            this.lblP2MsgT.Name = "lblP2MsgT";
            this.lblP2MsgT.Size = new System.Drawing.Size(72, 16);
            this.lblP2MsgT.TabIndex = 0;
            this.lblP2MsgT.Text = "メッセージ";
            // 
            // grpPhase1
            // 
            this.grpPhase1.Controls.Add(this.cmbP1Time);
            this.grpPhase1.Controls.Add(this.cmbP1Msg);
            this.grpPhase1.Controls.Add(this.lblP1Type);
            this.grpPhase1.Controls.Add(this.lblP1TimeT);
            this.grpPhase1.Controls.Add(this.lblP1MsgT);
            this.grpPhase1.Location = new System.Drawing.Point(18, 22);
            this.grpPhase1.Name = "grpPhase1";
            this.grpPhase1.Size = new System.Drawing.Size(462, 112);
            this.grpPhase1.TabIndex = 0;
            this.grpPhase1.TabStop = false;
            this.grpPhase1.Text = "第１フェーズ";
            // 
            // cmbP1Time
            // 
            this.cmbP1Time.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbP1Time.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbP1Time.FormattingEnabled = true;
            this.cmbP1Time.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.cmbP1Time.Location = new System.Drawing.Point(101, 66);
            this.cmbP1Time.Name = "cmbP1Time";
            this.cmbP1Time.Size = new System.Drawing.Size(91, 20);
            this.cmbP1Time.TabIndex = 4;
            this.cmbP1Time.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.cmbP1Time.SelectedIndexChanged += new System.EventHandler(this.cmbTime_SelectedIndexChanged);
            // 
            // cmbP1Msg
            // 
            this.cmbP1Msg.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbP1Msg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbP1Msg.FormattingEnabled = true;
            this.cmbP1Msg.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.cmbP1Msg.Location = new System.Drawing.Point(101, 34);
            this.cmbP1Msg.Name = "cmbP1Msg";
            this.cmbP1Msg.Size = new System.Drawing.Size(247, 20);
            this.cmbP1Msg.TabIndex = 1;
            this.cmbP1Msg.TextAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.cmbP1Msg.SelectedIndexChanged += new System.EventHandler(this.cmbMsg_SelectedIndexChanged);
            // 
            // lblP1Type
            // 
            this.lblP1Type.BackColor = System.Drawing.Color.Gold;
            this.lblP1Type.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblP1Type.Location = new System.Drawing.Point(361, 32);
            this.lblP1Type.Name = "lblP1Type";
            this.lblP1Type.Size = new System.Drawing.Size(80, 23);
            this.lblP1Type.TabIndex = 2;
            this.lblP1Type.Text = "警報";
            this.lblP1Type.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblP1TimeT
            // 
            this.lblP1TimeT.AutoSize = true;
            this.lblP1TimeT.Location = new System.Drawing.Point(10, 69);
            this.lblP1TimeT.Name = "lblP1TimeT";
            this.lblP1TimeT.Size = new System.Drawing.Size(73, 12);
            this.lblP1TimeT.TabIndex = 3;
            this.lblP1TimeT.Text = "継続時間(分)";
            // 
            // lblP1MsgT
            // 
            this.lblP1MsgT.Location = new System.Drawing.Point(10, 37);
            this.lblP1MsgT.Name = "lblP1MsgT";
            this.lblP1MsgT.Size = new System.Drawing.Size(72, 16);
            this.lblP1MsgT.TabIndex = 0;
            this.lblP1MsgT.Text = "メッセージ";
            // 
            // EMSeqSound
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnPatternTitle);
            this.Name = "EMSeqSound";
            this.Size = new System.Drawing.Size(766, 554);
            this.pnPatternTitle.ResumeLayout(false);
            this.pnPatternTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLine)).EndInit();
            this.panel1.ResumeLayout(false);
            this.grpPhase3.ResumeLayout(false);
            this.grpPhase3.PerformLayout();
            this.grpPhase2.ResumeLayout(false);
            this.grpPhase2.PerformLayout();
            this.grpPhase1.ResumeLayout(false);
            this.grpPhase1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Resets the control to the first pattern. While hidden, the change handler is suppressed,
        /// so no redisplay happens; OnVisibleChanged redraws when the control is shown again. While
        /// visible, the selection change redisplays at once.
        /// </summary>
        public void ToTop()
        {
            if (Visible == false)
            {
                m_bNoUpdate = true;
            }

            (cmbNum as ComboBox).SelectedIndex = 0;

            // Visible is checked again with the same result as above, so the flag is cleared only
            // when this method set it.
            if (Visible == false)
            {
                m_bNoUpdate = false;
            }
        }

        private void SetLang()
        {
            // Each input control takes the font of its caption label so every row matches. The
            // phase type labels get only a font here; their text comes from DispEMSeqSoundType.
            lbTitle.Text = Language.Current.EMSound.lbTitle.Text;
            lbTitle.Font = Language.Current.EMSound.lbTitle.Font;

            lbNumber.Text = Language.Current.EMSound.lbNumber.Text;
            lbNumber.Font = Language.Current.EMSound.lbNumber.Font;
            cmbNum.Font = Language.Current.EMSound.lbNumber.Font;
            lbName.Text = Language.Current.EMSound.lbName.Text;
            lbName.Font = Language.Current.EMSound.lbName.Font;
            tbName.Font = Language.Current.EMSound.lbName.Font;

            grpPhase1.Text = Language.Current.EMSound.grpPhase1.Text;
            grpPhase1.Font = Language.Current.EMSound.grpPhase1.Font;
            lblP1MsgT.Text = Language.Current.EMSound.lblP1MsgT.Text;
            lblP1MsgT.Font = Language.Current.EMSound.lblP1MsgT.Font;
            cmbP1Msg.Font = Language.Current.EMSound.lblP1MsgT.Font;
            lblP1Type.Font = Language.Current.EMSound.lblP1MsgT.Font;
            lblP1TimeT.Text = Language.Current.EMSound.lblP1TimeT.Text;
            lblP1TimeT.Font = Language.Current.EMSound.lblP1TimeT.Font;
            cmbP1Time.Font = Language.Current.EMSound.lblP1TimeT.Font;

            grpPhase2.Text = Language.Current.EMSound.grpPhase2.Text;
            grpPhase2.Font = Language.Current.EMSound.grpPhase2.Font;
            lblP2MsgT.Text = Language.Current.EMSound.lblP2MsgT.Text;
            lblP2MsgT.Font = Language.Current.EMSound.lblP2MsgT.Font;
            cmbP2Msg.Font = Language.Current.EMSound.lblP2MsgT.Font;
            lblP2Type.Font = Language.Current.EMSound.lblP2MsgT.Font;
            lblP2TimeT.Text = Language.Current.EMSound.lblP2TimeT.Text;
            lblP2TimeT.Font = Language.Current.EMSound.lblP2TimeT.Font;
            cmbP2Time.Font = Language.Current.EMSound.lblP2TimeT.Font;

            grpPhase3.Text = Language.Current.EMSound.grpPhase3.Text;
            grpPhase3.Font = Language.Current.EMSound.grpPhase3.Font;
            lblP3MsgT.Text = Language.Current.EMSound.lblP3MsgT.Text;
            lblP3MsgT.Font = Language.Current.EMSound.lblP3MsgT.Font;
            cmbP3Msg.Font = Language.Current.EMSound.lblP3MsgT.Font;
            lblP3Type.Font = Language.Current.EMSound.lblP3MsgT.Font;
            lblP3TimeT.Text = Language.Current.EMSound.lblP3TimeT.Text;
            lblP3TimeT.Font = Language.Current.EMSound.lblP3TimeT.Font;
            // Shows the same text as index 0 of the phase 1 and 2 time combos, since phase 3 has
            // no duration to choose.
            lblP3Time.Text = Language.Current.EMSound.cmbContinue.Text;
            lblP3Time.Font = Language.Current.EMSound.cmbContinue.Font;

            btnCopy.Text = Language.Current.Comm.Copy.Text;
            btnCopy.Font = Language.Current.Comm.Copy.Font;
            btnPast.Text = Language.Current.Comm.Paste.Text;
            btnPast.Font = Language.Current.Comm.Paste.Font;
        }

        /// <summary>
        /// Rebuilds the message and time lists from the current event data. The time combos get the
        /// continuous entry plus 1 to 20, giving 21 items, indices 0 to 20. Phase 3 has no time
        /// combo; it always shows the continuous label.
        /// </summary>
        private void InitCtrl()
        {
            // Setting SelectedIndex below fires SelectedIndexChanged. Without the flag, the
            // handlers would write index 0 into the currently selected pattern.
            m_bNoUpdate = true;
            cmbP1Msg.Items.Clear();
            cmbP2Msg.Items.Clear();
            cmbP3Msg.Items.Clear();

            cmbP1Time.Items.Clear();
            cmbP2Time.Items.Clear();

            // Blanked here; DispEMSeqSound repaints them from the stored messages.
            lblP1Type.Text = "";
            lblP2Type.Text = "";
            lblP3Type.Text = "";
            lblP1Type.BackColor = m_ColorNone;
            lblP2Type.BackColor = m_ColorNone;
            lblP3Type.BackColor = m_ColorNone;

            // m_Input holds the event numbers for the message combo items, in the same order. The
            // message handlers turn a combo index into an event number through this list.
            m_Input = CurrentDatas.SM.GetValidEvNumberArrayList(true, EnumEvType.def_EvAlarm, EnumEvType.def_EvEvac);

            // Requested with the same arguments as m_Input. That matching order is the only thing
            // that keeps m_Input[i] aligned with combo item i.
            ArrayList msgList = CurrentDatas.SM.GetValidEvMsgArrayList(true, EnumEvType.def_EvAlarm, EnumEvType.def_EvEvac);
            cmbP1Msg.Items.AddRange(msgList.ToArray());
            cmbP2Msg.Items.AddRange(msgList.ToArray());
            cmbP3Msg.Items.AddRange(msgList.ToArray());

            // Assumes msgList has at least one item; with an empty list, setting index 0 throws.
            cmbP1Msg.SelectedIndex = 0;
            cmbP2Msg.SelectedIndex = 0;
            cmbP3Msg.SelectedIndex = 0;

            // Index 0 is the continuous entry, and the number n is added at index n. This is why
            // the display code and cmbTime_SelectedIndexChanged can use the combo index as the
            // stored duration.
            cmbP1Time.Items.Add(Language.Current.EMSound.cmbContinue.Text);
            cmbP2Time.Items.Add(Language.Current.EMSound.cmbContinue.Text);
            for (int i = 1; i <= SX2000DEF.PHASE_TIME_MAX; i++)
            {
                cmbP1Time.Items.Add(String.Format("{0}", i));
                cmbP2Time.Items.Add(String.Format("{0}", i));
            }

            // DispEMSeqSound sets and clears the flag again itself, so the flag is false between
            // the two calls.
            m_bNoUpdate = false;
        }

        /// <summary>
        /// Shows the selected pattern. With no selection it falls back to pattern 0. Every control
        /// write happens under m_bNoUpdate, so showing a pattern does not change the stored data.
        /// </summary>
        private void DispEMSeqSound()
        {
            m_bNoUpdate = true;
            bool bReadOnly = CurrentDatas.ReadOnly;
            int idx = (cmbNum.SelectedIndex == -1) ? 0 : cmbNum.SelectedIndex;

            // The pattern is read here and never written. Every control write in this method fires
            // a handler that the flag suppresses.
            PtnEMSeqSound d = CurrentDatas.SM.Pattern.EMSeqSound[idx];

            tbName.Text = d.Name;
            tbName.Enabled = (bReadOnly == false) ? true : false;

            // All three type labels are cleared first; the loop below repaints the listed ones.
            DispEMSeqSoundType(lblP1Type, 0);
            DispEMSeqSoundType(lblP2Type, 0);
            DispEMSeqSoundType(lblP3Type, 0);
            cmbP1Msg.SelectedIndex = 0;
            cmbP2Msg.SelectedIndex = 0;
            cmbP3Msg.SelectedIndex = 0;
            // m_Input and the message combos are filled from matching lists, so index i in m_Input
            // matches item i in each combo. A stored message not found in m_Input leaves the combo
            // at index 0 and the type label unchanged.
            for (int i = 0; i < m_Input.Count; i++)
            {
                // get_EvMsg(n) is the stored event number for phase n (0, 1 or 2). Each phase is
                // checked on its own, so one item can match several phases. Example: m_Input =
                // [3,7,9] and phase 2 stores 7, so cmbP2Msg goes to index 1 and lblP2Type is
                // painted from event 7.
                if ((int)m_Input[i] == d.get_EvMsg(0))
                {
                    cmbP1Msg.SelectedIndex = i;
                    DispEMSeqSoundType(lblP1Type, (int)m_Input[i]);
                }
                if ((int)m_Input[i] == d.get_EvMsg(1))
                {
                    cmbP2Msg.SelectedIndex = i;
                    DispEMSeqSoundType(lblP2Type, (int)m_Input[i]);
                }
                if ((int)m_Input[i] == d.get_EvMsg(2))
                {
                    cmbP3Msg.SelectedIndex = i;
                    DispEMSeqSoundType(lblP3Type, (int)m_Input[i]);
                }
            }
            // The time combo index is the stored value itself: index 0 is the continuous entry and
            // index n is n minutes. A stored 5 selects "5"; anything above 20 has no matching
            // item.
            cmbP1Time.SelectedIndex = (int)d[0];
            cmbP2Time.SelectedIndex = (int)d[1];

            // Phase 2 is editable only when the phase 1 duration is non-zero, and phase 3 only
            // when both durations are non-zero. Example: d[0]=5 and d[1]=0 enables phase 2 and
            // disables phase 3. In read-only mode every group is disabled.
            if (d[0] == 0)
            {
                grpPhase2.Enabled = false;
                grpPhase3.Enabled = false;
            }
            else if (d[1] == 0)
            {
                grpPhase2.Enabled = (bReadOnly == false) ? true : false;
                grpPhase3.Enabled = false;
            }
            else
            {
                grpPhase2.Enabled = (bReadOnly == false) ? true : false;
                grpPhase3.Enabled = (bReadOnly == false) ? true : false;
            }
            // Phase 1 depends only on read-only mode, never on the durations.
            grpPhase1.Enabled = (bReadOnly == false) ? true : false;

            m_bNoUpdate = false;
        }

        /// <summary>
        /// EVメッセージの種別を表示する。nEvMsgは1からのEV番号で、0は未選択。
        /// </summary>
        private void DispEMSeqSoundType(Label lblType, int nEvMsg)
        {
            EnumEvType type = EnumEvType.NoUse;
            // nEvMsg is one-based into Config.EvMsg, so event 3 reads EvMsg[2]. A value of 0, or
            // one above Count, leaves the type as NoUse and blanks the label.
            if (0 < nEvMsg && nEvMsg <= CurrentDatas.SM.Config.EvMsg.Count)
            {
                type = CurrentDatas.SM.Config.EvMsg[nEvMsg - 1].Type;
            }
            if (type == EnumEvType.Alart)
            {
                // Alart uses entry 1 and Evacuation entry 2 of the SMUnit event-type list texts.
                lblType.Text = Language.Current.SMUnit.get_cmbEvList(1).Text;
                lblType.BackColor = m_ColorAlart;
            }
            else if (type == EnumEvType.Evacuation)
            {
                lblType.Text = Language.Current.SMUnit.get_cmbEvList(2).Text;
                lblType.BackColor = m_ColorEvac;
            }
            else
            {
                lblType.Text = "";
                lblType.BackColor = m_ColorNone;
            }
        }

        /// <summary>
        /// Paste is enabled only while a copied pattern exists. The button is greyed otherwise.
        /// </summary>
        private void DispCopyButton()
        {
            if (CurrentDatas.CopyEMSeqPattern == null)
            {
                btnPast.Enabled = false;
                btnPast.ForeColor = System.Drawing.Color.DarkGray;
            }
            else
            {
                btnPast.Enabled = true;
                btnPast.ForeColor = System.Drawing.SystemColors.ControlText;
            }
        }

        /// <summary>
        /// Rebuilds language, lists and display every time the control is shown, so changes made
        /// elsewhere while it was hidden appear here. The paste button state is refreshed too,
        /// since a pattern may have been copied on another screen.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            // Reacts only to becoming visible; hiding the control just passes through to the base.
            // Rebuilding the lists also replaces m_Input, so it stays aligned with the message
            // combos.
            if (Visible == true)
            {
                SetLang();

                InitCtrl();
                DispEMSeqSound();

                DispCopyButton();
            }
            // The base call comes last, so VisibleChanged subscribers see controls that are
            // already refreshed.
            base.OnVisibleChanged(e);
        }

        #region 非常放送番号変更
        private void cmbNum_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Suppressed during construction and during ToTop while the control is hidden.
            // Otherwise every change of the pattern number redisplays.
            if (m_bNoUpdate == false)
            {
                DispEMSeqSound();
            }
        }

        private void btnNumDown_Click(object sender, System.EventArgs e)
        {
            // The lower bound is index 0. With no selection (-1) the test fails and nothing
            // happens. Setting SelectedIndex fires cmbNum_SelectedIndexChanged, which redisplays
            // the pattern.
            if (0 < cmbNum.SelectedIndex)
            {
                cmbNum.SelectedIndex = cmbNum.SelectedIndex - 1;
            }
        }

        private void btnNumUp_Click(object sender, System.EventArgs e)
        {
            // Stays within 0 to EMSEQSOUNDPTN_MAX-1, matching the items added in the constructor.
            if (cmbNum.SelectedIndex + 1 < SX2000DEF.EMSEQSOUNDPTN_MAX)
            {
                // With no selection, -1 + 1 = 0 passes the test, so index 0 is selected.
                cmbNum.SelectedIndex = cmbNum.SelectedIndex + 1;
            }
        }
        #endregion

        private void tbName_TextChanged(object sender, System.EventArgs e)
        {
            if (m_bNoUpdate == false)
            {
                // No -1 fallback here, unlike the other handlers.
                int idx = cmbNum.SelectedIndex;
                // The name is stored on every keystroke. tbName_Leave later reloads the box from
                // the pattern.
                CurrentDatas.SM.Pattern.EMSeqSound[idx].Name = tbName.Text;
            }
        }

        private void cmbMsg_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (m_bNoUpdate == false)
            {
                PtnEMSeqSound d;
                int idx = (cmbNum.SelectedIndex == -1) ? 0 : cmbNum.SelectedIndex;

                d = CurrentDatas.SM.Pattern.EMSeqSound[idx];

                // One handler serves all three message combos, and the sender picks the phase
                // slot: 0, 1 or 2.
                if (sender == cmbP1Msg)
                {
                    // SelectedIndex indexes m_Input directly. If the combo has no selection (-1),
                    // the lookup throws.
                    int EvMsg = (int)m_Input[cmbP1Msg.SelectedIndex];
                    // The event number is narrowed to a byte for storage, so values above 255
                    // would wrap.
                    d.set_EvMsg(0, (byte)EvMsg);
                    DispEMSeqSoundType(lblP1Type, EvMsg);
                }
                if (sender == cmbP2Msg)
                {
                    int EvMsg = (int)m_Input[cmbP2Msg.SelectedIndex];
                    d.set_EvMsg(1, (byte)EvMsg);
                    DispEMSeqSoundType(lblP2Type, EvMsg);
                }
                if (sender == cmbP3Msg)
                {
                    int EvMsg = (int)m_Input[cmbP3Msg.SelectedIndex];
                    d.set_EvMsg(2, (byte)EvMsg);
                    DispEMSeqSoundType(lblP3Type, EvMsg);
                }
            }
        }

        private void cmbTime_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (m_bNoUpdate == false)
            {
                PtnEMSeqSound d;
                int idx = (cmbNum.SelectedIndex == -1) ? 0 : cmbNum.SelectedIndex;

                d = CurrentDatas.SM.Pattern.EMSeqSound[idx];

                // The combo index is stored as the phase 1 duration. When it changes from 0 to
                // non-zero and phase 2 has no message yet (0), phase 2 takes phase 1's message.
                // Example: d[0] goes 0→3 with EvMsg(0)=7 and EvMsg(1)=0, so EvMsg(1) becomes 7.
                if (sender == cmbP1Time)
                {
                    byte oldVal = d[0];
                    d[0] = (byte)cmbP1Time.SelectedIndex;

                    if (oldVal == 0 &&  d[0] != 0)
                    {
                        if (d.get_EvMsg(1) == 0)
                        {
                            d.set_EvMsg(1, d.get_EvMsg(0));
                            // The flag is false here, so this also fires
                            // cmbMsg_SelectedIndexChanged for cmbP2Msg. That handler stores
                            // m_Input at the new index into phase 2 and repaints lblP2Type.
                            cmbP2Msg.SelectedIndex = cmbP1Msg.SelectedIndex;
                            DispEMSeqSoundType(lblP2Type, d.get_EvMsg(1));
                        }
                    }
                }
                if (sender == cmbP2Time)
                {
                    // Same rule one phase later: a phase 2 duration leaving 0 copies phase 2's
                    // message into an empty phase 3.
                    byte oldVal = d[1];
                    d[1] = (byte)cmbP2Time.SelectedIndex;

                    if (oldVal == 0 && d[1] != 0)
                    {
                        if (d.get_EvMsg(2) == 0)
                        {
                            d.set_EvMsg(2, d.get_EvMsg(1));
                            cmbP3Msg.SelectedIndex = cmbP2Msg.SelectedIndex;
                            DispEMSeqSoundType(lblP3Type, d.get_EvMsg(2));
                        }
                    }
                }
                
                // The same enable rule as DispEMSeqSound, applied right after the duration
                // changes, but without the read-only term.
                if (d[0] == 0)
                {
                    grpPhase2.Enabled = false;
                    grpPhase3.Enabled = false;
                }
                else if (d[1] == 0)
                {
                    grpPhase2.Enabled = true;
                    grpPhase3.Enabled = false;
                }
                else
                {
                    grpPhase2.Enabled = true;
                    grpPhase3.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Overwrites the selected pattern with the copied one, then redisplays it. The button is
        /// enabled only when CopyEMSeqPattern is non-null.
        /// </summary>
        private void btnPast_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Copy fills the existing pattern object from the clipboard pattern.
                // DispEMSeqSound then refreshes every control under m_bNoUpdate, so no handler
                // writes back during the refresh.
                int idx = (cmbNum.SelectedIndex != -1) ? cmbNum.SelectedIndex : 0;
                CurrentDatas.SM.Pattern.EMSeqSound[idx].Copy(CurrentDatas.CopyEMSeqPattern);
                DispEMSeqSound();
            }
        }

        private void btnCopy_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int idx = (cmbNum.SelectedIndex != -1) ? cmbNum.SelectedIndex : 0;
                PtnEMSeqSound s = CurrentDatas.SM.Pattern.EMSeqSound[idx];

                // CopyClear runs before the new clone is stored, so only one copied item is held
                // at a time. The clone keeps later edits to the source pattern out of the copy.
                CurrentDatas.CopyClear();
                CurrentDatas.CopyEMSeqPattern = (PtnEMSeqSound)s.Clone();

                // Enables the paste button now that a copied pattern is held.
                DispCopyButton();
            }
        }

        /// <summary>
        /// On leaving the box, writes the stored name back into it under m_bNoUpdate. This shows
        /// the value the data actually kept, and the write does not store the name again.
        /// </summary>
        private void tbName_Leave(object sender, EventArgs e)
        {
            // Uses the same -1 fallback as the copy and paste handlers, so it reads the pattern
            // that tbName_TextChanged wrote to whenever a number is selected.
            int idx = (cmbNum.SelectedIndex != -1) ? cmbNum.SelectedIndex : 0;
            PtnEMSeqSound d = CurrentDatas.SM.Pattern.EMSeqSound[idx];

            m_bNoUpdate = true;
            tbName.Text = d.Name;
            m_bNoUpdate = false;
        }
    }
}
