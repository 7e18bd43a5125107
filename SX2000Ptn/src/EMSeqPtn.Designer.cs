namespace SX2000Ptn
{
    partial class EMSeqPtn
    {
        private System.ComponentModel.Container components;

        private System.Windows.Forms.Panel pnPatternTitle;
        private System.Windows.Forms.Button btnNumUp;
        private System.Windows.Forms.Button btnNumDown;
        private SX2000Ctrl.ExComboBox cmbNum;
        private System.Windows.Forms.Label lbNumber;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbSeq;
        private System.Windows.Forms.PictureBox picLine;
        private System.Windows.Forms.GroupBox grpPhase3;
        private System.Windows.Forms.Label lblP3Time;
        private System.Windows.Forms.Label lblP3Type;
        private System.Windows.Forms.Label lblP3TimeT;
        private System.Windows.Forms.Label lblP3MsgT;
        private System.Windows.Forms.GroupBox grpPhase2;
        private System.Windows.Forms.Label lblP2Type;
        private System.Windows.Forms.Label lblP2TimeT;
        private System.Windows.Forms.Label lblP2MsgT;
        private System.Windows.Forms.GroupBox grpPhase1;
        private System.Windows.Forms.Label lblP1Type;
        private System.Windows.Forms.Label lblP1TimeT;
        private System.Windows.Forms.Label lblP1MsgT;
        private System.Windows.Forms.Label lblP1Msg;
        private System.Windows.Forms.Label lblP2Time;
        private System.Windows.Forms.Label lblP2Msg;
        private System.Windows.Forms.Label lblP1Time;
        private System.Windows.Forms.Label lblP3Msg;
        private System.Windows.Forms.Label lblP3CtrlOut;
        private System.Windows.Forms.RadioButton rbP3Pattern;
        private System.Windows.Forms.RadioButton rbP3Zone;
        private System.Windows.Forms.Label lblP3Output;
        private System.Windows.Forms.Label lblP2CtrlOut;
        private System.Windows.Forms.RadioButton rbP2Pattern;
        private System.Windows.Forms.RadioButton rbP2Zone;
        private System.Windows.Forms.Label lblP2Output;
        private System.Windows.Forms.Label lblP1CtrlOut;
        private System.Windows.Forms.RadioButton rbP1Pattern;
        private System.Windows.Forms.RadioButton rbP1Zone;
        private System.Windows.Forms.Label lblP1Output;
        private System.Windows.Forms.Button btnP2toP3;
        private System.Windows.Forms.Button btnP1toP2;
        private SX2000Ctrl.ExComboBox cmbP1CtrlOut;
        private SX2000Ctrl.ExComboBox cmbP1OutZone;
        private SX2000Ctrl.ExComboBox cmbP3CtrlOut;
        private SX2000Ctrl.ExComboBox cmbP3OutZone;
        private SX2000Ctrl.ExComboBox cmbP2CtrlOut;
        private SX2000Ctrl.ExComboBox cmbP2OutZone;
        private SX2000Ctrl.ExComboBox cmbSound;
        private SX2000Ctrl.ExComboBox cmbP1OutPtn;
        private SX2000Ctrl.ExComboBox cmbP3OutPtn;
        private SX2000Ctrl.ExComboBox cmbP2OutPtn;
        private SX2000Ctrl.ExTextBox tbName;
        private SX2000Ctrl.RoundButton btnCopy;
        private SX2000Ctrl.RoundButton btnPast;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EMSeqPtn));
            this.pnPatternTitle = new System.Windows.Forms.Panel();
            this.btnCopy = new SX2000Ctrl.RoundButton();
            this.btnPast = new SX2000Ctrl.RoundButton();
            this.tbName = new SX2000Ctrl.ExTextBox();
            this.cmbSound = new SX2000Ctrl.ExComboBox();
            this.picLine = new System.Windows.Forms.PictureBox();
            this.lbSeq = new System.Windows.Forms.Label();
            this.btnNumUp = new System.Windows.Forms.Button();
            this.btnNumDown = new System.Windows.Forms.Button();
            this.cmbNum = new SX2000Ctrl.ExComboBox();
            this.lbNumber = new System.Windows.Forms.Label();
            this.lbName = new System.Windows.Forms.Label();
            this.lbTitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnP2toP3 = new System.Windows.Forms.Button();
            this.btnP1toP2 = new System.Windows.Forms.Button();
            this.grpPhase3 = new System.Windows.Forms.GroupBox();
            this.cmbP3OutPtn = new SX2000Ctrl.ExComboBox();
            this.cmbP3CtrlOut = new SX2000Ctrl.ExComboBox();
            this.cmbP3OutZone = new SX2000Ctrl.ExComboBox();
            this.lblP3CtrlOut = new System.Windows.Forms.Label();
            this.rbP3Pattern = new System.Windows.Forms.RadioButton();
            this.rbP3Zone = new System.Windows.Forms.RadioButton();
            this.lblP3Output = new System.Windows.Forms.Label();
            this.lblP3Msg = new System.Windows.Forms.Label();
            this.lblP3Time = new System.Windows.Forms.Label();
            this.lblP3Type = new System.Windows.Forms.Label();
            this.lblP3TimeT = new System.Windows.Forms.Label();
            this.lblP3MsgT = new System.Windows.Forms.Label();
            this.grpPhase2 = new System.Windows.Forms.GroupBox();
            this.cmbP2OutPtn = new SX2000Ctrl.ExComboBox();
            this.cmbP2CtrlOut = new SX2000Ctrl.ExComboBox();
            this.cmbP2OutZone = new SX2000Ctrl.ExComboBox();
            this.lblP2CtrlOut = new System.Windows.Forms.Label();
            this.rbP2Pattern = new System.Windows.Forms.RadioButton();
            this.rbP2Zone = new System.Windows.Forms.RadioButton();
            this.lblP2Output = new System.Windows.Forms.Label();
            this.lblP2Time = new System.Windows.Forms.Label();
            this.lblP2Msg = new System.Windows.Forms.Label();
            this.lblP2Type = new System.Windows.Forms.Label();
            this.lblP2TimeT = new System.Windows.Forms.Label();
            this.lblP2MsgT = new System.Windows.Forms.Label();
            this.grpPhase1 = new System.Windows.Forms.GroupBox();
            this.cmbP1OutPtn = new SX2000Ctrl.ExComboBox();
            this.cmbP1CtrlOut = new SX2000Ctrl.ExComboBox();
            this.cmbP1OutZone = new SX2000Ctrl.ExComboBox();
            this.lblP1CtrlOut = new System.Windows.Forms.Label();
            this.rbP1Pattern = new System.Windows.Forms.RadioButton();
            this.rbP1Zone = new System.Windows.Forms.RadioButton();
            this.lblP1Output = new System.Windows.Forms.Label();
            this.lblP1Time = new System.Windows.Forms.Label();
            this.lblP1Msg = new System.Windows.Forms.Label();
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
            this.pnPatternTitle.Controls.Add(this.cmbSound);
            this.pnPatternTitle.Controls.Add(this.picLine);
            this.pnPatternTitle.Controls.Add(this.lbSeq);
            this.pnPatternTitle.Controls.Add(this.btnNumUp);
            this.pnPatternTitle.Controls.Add(this.btnNumDown);
            this.pnPatternTitle.Controls.Add(this.cmbNum);
            this.pnPatternTitle.Controls.Add(this.lbNumber);
            this.pnPatternTitle.Controls.Add(this.lbName);
            this.pnPatternTitle.Controls.Add(this.lbTitle);
            this.pnPatternTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnPatternTitle.Location = new System.Drawing.Point(0, 0);
            this.pnPatternTitle.Name = "pnPatternTitle";
            this.pnPatternTitle.Size = new System.Drawing.Size(959, 145);
            this.pnPatternTitle.TabIndex = 0;
            // 
            // btnCopy
            // 
            this.btnCopy.DisableBackColor = System.Drawing.SystemColors.Control;
            this.btnCopy.Location = new System.Drawing.Point(517, 38);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(79, 32);
            this.btnCopy.TabIndex = 10;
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
            this.btnPast.TabIndex = 9;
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
            // cmbSound
            // 
            this.cmbSound.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSound.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSound.FormattingEnabled = true;
            this.cmbSound.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.cmbSound.Location = new System.Drawing.Point(100, 110);
            this.cmbSound.Name = "cmbSound";
            this.cmbSound.Size = new System.Drawing.Size(200, 20);
            this.cmbSound.TabIndex = 8;
            this.cmbSound.TextAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.cmbSound.SelectedIndexChanged += new System.EventHandler(this.cmbSound_SelectedIndexChanged);
            // 
            // picLine
            // 
            this.picLine.BackColor = System.Drawing.Color.Black;
            this.picLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.picLine.Location = new System.Drawing.Point(0, 144);
            this.picLine.Name = "picLine";
            this.picLine.Size = new System.Drawing.Size(959, 1);
            this.picLine.TabIndex = 244;
            this.picLine.TabStop = false;
            // 
            // lbSeq
            // 
            this.lbSeq.Location = new System.Drawing.Point(30, 110);
            this.lbSeq.Name = "lbSeq";
            this.lbSeq.Size = new System.Drawing.Size(65, 20);
            this.lbSeq.TabIndex = 7;
            this.lbSeq.Text = "シーケンス";
            this.lbSeq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnNumUp
            // 
            this.btnNumUp.BackColor = System.Drawing.SystemColors.Control;
            this.btnNumUp.Image = ((System.Drawing.Image)(resources.GetObject("btnNumUp.Image")));
            this.btnNumUp.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnNumUp.Location = new System.Drawing.Point(185, 49);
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
            this.btnNumDown.Location = new System.Drawing.Point(100, 49);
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
            this.cmbNum.Location = new System.Drawing.Point(124, 50);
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
            this.lbName.Location = new System.Drawing.Point(30, 80);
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
            this.lbTitle.Size = new System.Drawing.Size(163, 16);
            this.lbTitle.TabIndex = 0;
            this.lbTitle.Text = "非常放送パターン設定";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.btnP2toP3);
            this.panel1.Controls.Add(this.btnP1toP2);
            this.panel1.Controls.Add(this.grpPhase3);
            this.panel1.Controls.Add(this.grpPhase2);
            this.panel1.Controls.Add(this.grpPhase1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 145);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(959, 492);
            this.panel1.TabIndex = 1;
            // 
            // btnP2toP3
            // 
            this.btnP2toP3.Enabled = false;
            this.btnP2toP3.Location = new System.Drawing.Point(724, 281);
            this.btnP2toP3.Name = "btnP2toP3";
            this.btnP2toP3.Size = new System.Drawing.Size(95, 23);
            this.btnP2toP3.TabIndex = 4;
            this.btnP2toP3.Text = "フェーズ２に同じ";
            this.btnP2toP3.UseVisualStyleBackColor = true;
            this.btnP2toP3.Click += new System.EventHandler(this.btnP2toP3_Click);
            // 
            // btnP1toP2
            // 
            this.btnP1toP2.Enabled = false;
            this.btnP1toP2.Location = new System.Drawing.Point(724, 159);
            this.btnP1toP2.Name = "btnP1toP2";
            this.btnP1toP2.Size = new System.Drawing.Size(95, 23);
            this.btnP1toP2.TabIndex = 2;
            this.btnP1toP2.Text = "フェーズ１に同じ";
            this.btnP1toP2.UseVisualStyleBackColor = true;
            this.btnP1toP2.Click += new System.EventHandler(this.btnP1toP2_Click);
            // 
            // grpPhase3
            // 
            this.grpPhase3.Controls.Add(this.cmbP3OutPtn);
            this.grpPhase3.Controls.Add(this.cmbP3CtrlOut);
            this.grpPhase3.Controls.Add(this.cmbP3OutZone);
            this.grpPhase3.Controls.Add(this.lblP3CtrlOut);
            this.grpPhase3.Controls.Add(this.rbP3Pattern);
            this.grpPhase3.Controls.Add(this.rbP3Zone);
            this.grpPhase3.Controls.Add(this.lblP3Output);
            this.grpPhase3.Controls.Add(this.lblP3Msg);
            this.grpPhase3.Controls.Add(this.lblP3Time);
            this.grpPhase3.Controls.Add(this.lblP3Type);
            this.grpPhase3.Controls.Add(this.lblP3TimeT);
            this.grpPhase3.Controls.Add(this.lblP3MsgT);
            this.grpPhase3.Location = new System.Drawing.Point(20, 266);
            this.grpPhase3.Name = "grpPhase3";
            this.grpPhase3.Size = new System.Drawing.Size(689, 112);
            this.grpPhase3.TabIndex = 3;
            this.grpPhase3.TabStop = false;
            this.grpPhase3.Text = "第３フェーズ";
            // 
            // cmbP3OutPtn
            // 
            this.cmbP3OutPtn.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbP3OutPtn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbP3OutPtn.FormattingEnabled = true;
            this.cmbP3OutPtn.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.cmbP3OutPtn.Location = new System.Drawing.Point(471, 45);
            this.cmbP3OutPtn.Name = "cmbP3OutPtn";
            this.cmbP3OutPtn.Size = new System.Drawing.Size(200, 20);
            this.cmbP3OutPtn.TabIndex = 8;
            this.cmbP3OutPtn.TextAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.cmbP3OutPtn.SelectedIndexChanged += new System.EventHandler(this.cmbOut_SelectedIndexChanged);
            // 
            // cmbP3CtrlOut
            // 
            this.cmbP3CtrlOut.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbP3CtrlOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbP3CtrlOut.FormattingEnabled = true;
            this.cmbP3CtrlOut.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.cmbP3CtrlOut.Location = new System.Drawing.Point(471, 80);
            this.cmbP3CtrlOut.Name = "cmbP3CtrlOut";
            this.cmbP3CtrlOut.Size = new System.Drawing.Size(200, 20);
            this.cmbP3CtrlOut.TabIndex = 11;
            this.cmbP3CtrlOut.TextAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.cmbP3CtrlOut.SelectedIndexChanged += new System.EventHandler(this.cmbCtrlOut_SelectedIndexChanged);
            // 
            // cmbP3OutZone
            // 
            this.cmbP3OutZone.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbP3OutZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbP3OutZone.FormattingEnabled = true;
            this.cmbP3OutZone.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.cmbP3OutZone.Location = new System.Drawing.Point(471, 45);
            this.cmbP3OutZone.Name = "cmbP3OutZone";
            this.cmbP3OutZone.Size = new System.Drawing.Size(200, 20);
            this.cmbP3OutZone.TabIndex = 9;
            this.cmbP3OutZone.TextAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.cmbP3OutZone.SelectedIndexChanged += new System.EventHandler(this.cmbOut_SelectedIndexChanged);
            // 
            // lblP3CtrlOut
            // 
            this.lblP3CtrlOut.Location = new System.Drawing.Point(370, 80);
            this.lblP3CtrlOut.Name = "lblP3CtrlOut";
            this.lblP3CtrlOut.Size = new System.Drawing.Size(99, 20);
            this.lblP3CtrlOut.TabIndex = 10;
            this.lblP3CtrlOut.Text = "制御出力パターン";
            this.lblP3CtrlOut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rbP3Pattern
            // 
            this.rbP3Pattern.AutoSize = true;
            this.rbP3Pattern.Location = new System.Drawing.Point(568, 17);
            this.rbP3Pattern.Name = "rbP3Pattern";
            this.rbP3Pattern.Size = new System.Drawing.Size(60, 16);
            this.rbP3Pattern.TabIndex = 7;
            this.rbP3Pattern.Text = "Pattern";
            // 
            // rbP3Zone
            // 
            this.rbP3Zone.AutoSize = true;
            this.rbP3Zone.Checked = true;
            this.rbP3Zone.Location = new System.Drawing.Point(469, 17);
            this.rbP3Zone.Name = "rbP3Zone";
            this.rbP3Zone.Size = new System.Drawing.Size(48, 16);
            this.rbP3Zone.TabIndex = 6;
            this.rbP3Zone.TabStop = true;
            this.rbP3Zone.Text = "Zone";
            this.rbP3Zone.CheckedChanged += new System.EventHandler(this.rbZone_CheckedChanged);
            // 
            // lblP3Output
            // 
            this.lblP3Output.Location = new System.Drawing.Point(370, 35);
            this.lblP3Output.Name = "lblP3Output";
            this.lblP3Output.Size = new System.Drawing.Size(72, 20);
            this.lblP3Output.TabIndex = 5;
            this.lblP3Output.Text = "出力先";
            this.lblP3Output.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblP3Msg
            // 
            this.lblP3Msg.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblP3Msg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblP3Msg.Location = new System.Drawing.Point(93, 47);
            this.lblP3Msg.Name = "lblP3Msg";
            this.lblP3Msg.Size = new System.Drawing.Size(251, 20);
            this.lblP3Msg.TabIndex = 2;
            this.lblP3Msg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblP3Time
            // 
            this.lblP3Time.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblP3Time.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblP3Time.Location = new System.Drawing.Point(93, 78);
            this.lblP3Time.Name = "lblP3Time";
            this.lblP3Time.Size = new System.Drawing.Size(94, 20);
            this.lblP3Time.TabIndex = 4;
            this.lblP3Time.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblP3Type
            // 
            this.lblP3Type.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblP3Type.Location = new System.Drawing.Point(93, 16);
            this.lblP3Type.Name = "lblP3Type";
            this.lblP3Type.Size = new System.Drawing.Size(81, 20);
            this.lblP3Type.TabIndex = 1;
            this.lblP3Type.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblP3TimeT
            // 
            this.lblP3TimeT.Location = new System.Drawing.Point(6, 78);
            this.lblP3TimeT.Name = "lblP3TimeT";
            this.lblP3TimeT.Size = new System.Drawing.Size(89, 20);
            this.lblP3TimeT.TabIndex = 3;
            this.lblP3TimeT.Text = "継続時間";
            this.lblP3TimeT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblP3MsgT
            // 
            this.lblP3MsgT.Location = new System.Drawing.Point(6, 17);
            this.lblP3MsgT.Name = "lblP3MsgT";
            this.lblP3MsgT.Size = new System.Drawing.Size(86, 20);
            this.lblP3MsgT.TabIndex = 0;
            this.lblP3MsgT.Text = "メッセージ";
            this.lblP3MsgT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpPhase2
            // 
            this.grpPhase2.Controls.Add(this.cmbP2OutPtn);
            this.grpPhase2.Controls.Add(this.cmbP2CtrlOut);
            this.grpPhase2.Controls.Add(this.cmbP2OutZone);
            this.grpPhase2.Controls.Add(this.lblP2CtrlOut);
            this.grpPhase2.Controls.Add(this.rbP2Pattern);
            this.grpPhase2.Controls.Add(this.rbP2Zone);
            this.grpPhase2.Controls.Add(this.lblP2Output);
            this.grpPhase2.Controls.Add(this.lblP2Time);
            this.grpPhase2.Controls.Add(this.lblP2Msg);
            this.grpPhase2.Controls.Add(this.lblP2Type);
            this.grpPhase2.Controls.Add(this.lblP2TimeT);
            this.grpPhase2.Controls.Add(this.lblP2MsgT);
            this.grpPhase2.Location = new System.Drawing.Point(20, 144);
            this.grpPhase2.Name = "grpPhase2";
            this.grpPhase2.Size = new System.Drawing.Size(688, 112);
            this.grpPhase2.TabIndex = 1;
            this.grpPhase2.TabStop = false;
            this.grpPhase2.Text = "第２フェーズ";
            // 
            // cmbP2OutPtn
            // 
            this.cmbP2OutPtn.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbP2OutPtn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbP2OutPtn.FormattingEnabled = true;
            this.cmbP2OutPtn.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.cmbP2OutPtn.Location = new System.Drawing.Point(471, 48);
            this.cmbP2OutPtn.Name = "cmbP2OutPtn";
            this.cmbP2OutPtn.Size = new System.Drawing.Size(200, 20);
            this.cmbP2OutPtn.TabIndex = 8;
            this.cmbP2OutPtn.TextAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.cmbP2OutPtn.SelectedIndexChanged += new System.EventHandler(this.cmbOut_SelectedIndexChanged);
            // 
            // cmbP2CtrlOut
            // 
            this.cmbP2CtrlOut.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbP2CtrlOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbP2CtrlOut.FormattingEnabled = true;
            this.cmbP2CtrlOut.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.cmbP2CtrlOut.Location = new System.Drawing.Point(471, 80);
            this.cmbP2CtrlOut.Name = "cmbP2CtrlOut";
            this.cmbP2CtrlOut.Size = new System.Drawing.Size(200, 20);
            this.cmbP2CtrlOut.TabIndex = 11;
            this.cmbP2CtrlOut.TextAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.cmbP2CtrlOut.SelectedIndexChanged += new System.EventHandler(this.cmbCtrlOut_SelectedIndexChanged);
            // 
            // cmbP2OutZone
            // 
            this.cmbP2OutZone.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbP2OutZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbP2OutZone.FormattingEnabled = true;
            this.cmbP2OutZone.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.cmbP2OutZone.Location = new System.Drawing.Point(471, 48);
            this.cmbP2OutZone.Name = "cmbP2OutZone";
            this.cmbP2OutZone.Size = new System.Drawing.Size(200, 20);
            this.cmbP2OutZone.TabIndex = 9;
            this.cmbP2OutZone.TextAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.cmbP2OutZone.SelectedIndexChanged += new System.EventHandler(this.cmbOut_SelectedIndexChanged);
            // 
            // lblP2CtrlOut
            // 
            this.lblP2CtrlOut.Location = new System.Drawing.Point(370, 80);
            this.lblP2CtrlOut.Name = "lblP2CtrlOut";
            this.lblP2CtrlOut.Size = new System.Drawing.Size(99, 20);
            this.lblP2CtrlOut.TabIndex = 10;
            this.lblP2CtrlOut.Text = "制御出力パターン";
            this.lblP2CtrlOut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rbP2Pattern
            // 
            this.rbP2Pattern.AutoSize = true;
            this.rbP2Pattern.Checked = true;
            this.rbP2Pattern.Location = new System.Drawing.Point(567, 20);
            this.rbP2Pattern.Name = "rbP2Pattern";
            this.rbP2Pattern.Size = new System.Drawing.Size(60, 16);
            this.rbP2Pattern.TabIndex = 7;
            this.rbP2Pattern.TabStop = true;
            this.rbP2Pattern.Text = "Pattern";
            // 
            // rbP2Zone
            // 
            this.rbP2Zone.AutoSize = true;
            this.rbP2Zone.Location = new System.Drawing.Point(468, 20);
            this.rbP2Zone.Name = "rbP2Zone";
            this.rbP2Zone.Size = new System.Drawing.Size(48, 16);
            this.rbP2Zone.TabIndex = 6;
            this.rbP2Zone.Text = "Zone";
            this.rbP2Zone.CheckedChanged += new System.EventHandler(this.rbZone_CheckedChanged);
            // 
            // lblP2Output
            // 
            this.lblP2Output.Location = new System.Drawing.Point(370, 35);
            this.lblP2Output.Name = "lblP2Output";
            this.lblP2Output.Size = new System.Drawing.Size(72, 20);
            this.lblP2Output.TabIndex = 5;
            this.lblP2Output.Text = "出力先";
            this.lblP2Output.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblP2Time
            // 
            this.lblP2Time.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblP2Time.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblP2Time.Location = new System.Drawing.Point(93, 78);
            this.lblP2Time.Name = "lblP2Time";
            this.lblP2Time.Size = new System.Drawing.Size(95, 20);
            this.lblP2Time.TabIndex = 4;
            this.lblP2Time.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblP2Msg
            // 
            this.lblP2Msg.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblP2Msg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblP2Msg.Location = new System.Drawing.Point(93, 47);
            this.lblP2Msg.Name = "lblP2Msg";
            this.lblP2Msg.Size = new System.Drawing.Size(251, 20);
            this.lblP2Msg.TabIndex = 2;
            this.lblP2Msg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblP2Type
            // 
            this.lblP2Type.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblP2Type.Location = new System.Drawing.Point(93, 16);
            this.lblP2Type.Name = "lblP2Type";
            this.lblP2Type.Size = new System.Drawing.Size(80, 20);
            this.lblP2Type.TabIndex = 1;
            this.lblP2Type.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblP2TimeT
            // 
            this.lblP2TimeT.Location = new System.Drawing.Point(6, 78);
            this.lblP2TimeT.Name = "lblP2TimeT";
            this.lblP2TimeT.Size = new System.Drawing.Size(89, 20);
            this.lblP2TimeT.TabIndex = 3;
            this.lblP2TimeT.Text = "継続時間";
            this.lblP2TimeT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblP2TimeT.Click += new System.EventHandler(this.lblP2TimeT_Click);
            // 
            // lblP2MsgT
            // 
            this.lblP2MsgT.Location = new System.Drawing.Point(6, 17);
            this.lblP2MsgT.Name = "lblP2MsgT";
            this.lblP2MsgT.Size = new System.Drawing.Size(86, 20);
            this.lblP2MsgT.TabIndex = 0;
            this.lblP2MsgT.Text = "メッセージ";
            this.lblP2MsgT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpPhase1
            // 
            this.grpPhase1.Controls.Add(this.cmbP1OutPtn);
            this.grpPhase1.Controls.Add(this.cmbP1CtrlOut);
            this.grpPhase1.Controls.Add(this.cmbP1OutZone);
            this.grpPhase1.Controls.Add(this.lblP1CtrlOut);
            this.grpPhase1.Controls.Add(this.rbP1Pattern);
            this.grpPhase1.Controls.Add(this.rbP1Zone);
            this.grpPhase1.Controls.Add(this.lblP1Output);
            this.grpPhase1.Controls.Add(this.lblP1Time);
            this.grpPhase1.Controls.Add(this.lblP1Msg);
            this.grpPhase1.Controls.Add(this.lblP1Type);
            this.grpPhase1.Controls.Add(this.lblP1TimeT);
            this.grpPhase1.Controls.Add(this.lblP1MsgT);
            this.grpPhase1.Location = new System.Drawing.Point(20, 22);
            this.grpPhase1.Name = "grpPhase1";
            this.grpPhase1.Size = new System.Drawing.Size(689, 112);
            this.grpPhase1.TabIndex = 0;
            this.grpPhase1.TabStop = false;
            this.grpPhase1.Text = "第１フェーズ";
            // 
            // cmbP1OutPtn
            // 
            this.cmbP1OutPtn.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbP1OutPtn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbP1OutPtn.FormattingEnabled = true;
            this.cmbP1OutPtn.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.cmbP1OutPtn.Location = new System.Drawing.Point(471, 48);
            this.cmbP1OutPtn.Name = "cmbP1OutPtn";
            this.cmbP1OutPtn.Size = new System.Drawing.Size(200, 20);
            this.cmbP1OutPtn.TabIndex = 8;
            this.cmbP1OutPtn.TextAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.cmbP1OutPtn.SelectedIndexChanged += new System.EventHandler(this.cmbOut_SelectedIndexChanged);
            // 
            // cmbP1CtrlOut
            // 
            this.cmbP1CtrlOut.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbP1CtrlOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbP1CtrlOut.FormattingEnabled = true;
            this.cmbP1CtrlOut.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.cmbP1CtrlOut.Location = new System.Drawing.Point(471, 80);
            this.cmbP1CtrlOut.Name = "cmbP1CtrlOut";
            this.cmbP1CtrlOut.Size = new System.Drawing.Size(200, 20);
            this.cmbP1CtrlOut.TabIndex = 11;
            this.cmbP1CtrlOut.TextAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.cmbP1CtrlOut.SelectedIndexChanged += new System.EventHandler(this.cmbCtrlOut_SelectedIndexChanged);
            // 
            // cmbP1OutZone
            // 
            this.cmbP1OutZone.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbP1OutZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbP1OutZone.FormattingEnabled = true;
            this.cmbP1OutZone.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.cmbP1OutZone.Location = new System.Drawing.Point(471, 48);
            this.cmbP1OutZone.Name = "cmbP1OutZone";
            this.cmbP1OutZone.Size = new System.Drawing.Size(200, 20);
            this.cmbP1OutZone.TabIndex = 9;
            this.cmbP1OutZone.TextAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.cmbP1OutZone.SelectedIndexChanged += new System.EventHandler(this.cmbOut_SelectedIndexChanged);
            // 
            // lblP1CtrlOut
            // 
            this.lblP1CtrlOut.Location = new System.Drawing.Point(370, 80);
            this.lblP1CtrlOut.Name = "lblP1CtrlOut";
            this.lblP1CtrlOut.Size = new System.Drawing.Size(99, 20);
            this.lblP1CtrlOut.TabIndex = 10;
            this.lblP1CtrlOut.Text = "制御出力パターン";
            this.lblP1CtrlOut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rbP1Pattern
            // 
            this.rbP1Pattern.AutoSize = true;
            this.rbP1Pattern.Location = new System.Drawing.Point(568, 19);
            this.rbP1Pattern.Name = "rbP1Pattern";
            this.rbP1Pattern.Size = new System.Drawing.Size(60, 16);
            this.rbP1Pattern.TabIndex = 7;
            this.rbP1Pattern.Text = "Pattern";
            // 
            // rbP1Zone
            // 
            this.rbP1Zone.AutoSize = true;
            this.rbP1Zone.Checked = true;
            this.rbP1Zone.Location = new System.Drawing.Point(469, 19);
            this.rbP1Zone.Name = "rbP1Zone";
            this.rbP1Zone.Size = new System.Drawing.Size(48, 16);
            this.rbP1Zone.TabIndex = 6;
            this.rbP1Zone.TabStop = true;
            this.rbP1Zone.Text = "Zone";
            this.rbP1Zone.CheckedChanged += new System.EventHandler(this.rbZone_CheckedChanged);
            // 
            // lblP1Output
            // 
            this.lblP1Output.Location = new System.Drawing.Point(370, 35);
            this.lblP1Output.Name = "lblP1Output";
            this.lblP1Output.Size = new System.Drawing.Size(72, 20);
            this.lblP1Output.TabIndex = 5;
            this.lblP1Output.Text = "出力先";
            this.lblP1Output.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblP1Time
            // 
            this.lblP1Time.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblP1Time.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblP1Time.Location = new System.Drawing.Point(93, 78);
            this.lblP1Time.Name = "lblP1Time";
            this.lblP1Time.Size = new System.Drawing.Size(95, 20);
            this.lblP1Time.TabIndex = 4;
            this.lblP1Time.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblP1Msg
            // 
            this.lblP1Msg.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblP1Msg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblP1Msg.Location = new System.Drawing.Point(93, 47);
            this.lblP1Msg.Name = "lblP1Msg";
            this.lblP1Msg.Size = new System.Drawing.Size(251, 20);
            this.lblP1Msg.TabIndex = 2;
            this.lblP1Msg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblP1Type
            // 
            this.lblP1Type.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblP1Type.Location = new System.Drawing.Point(93, 16);
            this.lblP1Type.Name = "lblP1Type";
            this.lblP1Type.Size = new System.Drawing.Size(80, 20);
            this.lblP1Type.TabIndex = 1;
            this.lblP1Type.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblP1TimeT
            // 
            this.lblP1TimeT.Location = new System.Drawing.Point(6, 78);
            this.lblP1TimeT.Name = "lblP1TimeT";
            this.lblP1TimeT.Size = new System.Drawing.Size(89, 20);
            this.lblP1TimeT.TabIndex = 3;
            this.lblP1TimeT.Text = "継続時間";
            this.lblP1TimeT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblP1MsgT
            // 
            this.lblP1MsgT.Location = new System.Drawing.Point(6, 17);
            this.lblP1MsgT.Name = "lblP1MsgT";
            this.lblP1MsgT.Size = new System.Drawing.Size(86, 20);
            this.lblP1MsgT.TabIndex = 0;
            this.lblP1MsgT.Text = "メッセージ";
            this.lblP1MsgT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EMSeqPtn
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnPatternTitle);
            this.Name = "EMSeqPtn";
            this.Size = new System.Drawing.Size(959, 637);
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
    }
}
