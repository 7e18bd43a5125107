/*
 * An IP address entry control built from four digit fields. Key presses are filtered to digits and
 * backspace, and a '.' moves the focus to the next field. Every text change is normalised by
 * IpTextValidate and reported through EvChgText with the field's number, 1 to 4. Text joins the
 * fields into dotted form, and its setter splits a string parsed by System.Net.IPAddress back into
 * them. The i_Text properties and uc_ArrayText read the same fields as bytes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;

namespace SX2000Ctrl
{
	/// <summary>
	/// IPAddress の概要の説明です。
	/// </summary>
	/// 

	public delegate void ChgTextEvent(object sender,int textboxIndex);

	/// <summary>
	/// Four borderless digit fields with dot labels, laid over a read-only txtIP that provides the
	/// frame.
	/// </summary>
	public class IPAddress : System.Windows.Forms.UserControl
	{
		//イベント定義
		public event ChgTextEvent EvChgText;

		/// <summary>
		/// txtIP1 to txtIP4 hold the octets from left to right, each at most three characters. Only
		/// txtIP1 has TabStop left on, so Tab reaches the control through the first field, and the
		/// later fields are reached by typing '.' or clicking.
		/// </summary>
		public System.Windows.Forms.TextBox txtIP4;
		public System.Windows.Forms.TextBox txtIP3;
		public System.Windows.Forms.TextBox txtIP2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox txtIP1;
		/// <summary>
		/// txtIP is added to Controls last, so it lies beneath the fields and labels. It only
		/// provides the frame and background.
		/// </summary>
		private System.Windows.Forms.TextBox txtIP;

		private System.ComponentModel.Container components = null;

		public IPAddress()
		{
			//
			// デザイナ サポートに必要です。
			//
			InitializeComponent();
		}
	
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		//コントロールが変更されたことを通知
		protected void OnEvChgText(object sender, int textboxIndex)
		{
			// The handler is copied first, so a handler removed between the check and the call
			// cannot cause a null call.
			ChgTextEvent handler = EvChgText;
			if(handler != null)
			{
				handler(sender, textboxIndex);
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.txtIP4 = new System.Windows.Forms.TextBox();
			this.txtIP3 = new System.Windows.Forms.TextBox();
			this.txtIP2 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtIP1 = new System.Windows.Forms.TextBox();
			this.txtIP = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// txtIP4
			// 
			this.txtIP4.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtIP4.Location = new System.Drawing.Point(136, 4);
			this.txtIP4.MaxLength = 3;
			this.txtIP4.Name = "txtIP4";
			this.txtIP4.Size = new System.Drawing.Size(37, 12);
			this.txtIP4.TabIndex = 15;
			this.txtIP4.TabStop = false;
			this.txtIP4.Text = "1";
			this.txtIP4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtIP4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIP4_KeyPress);
			this.txtIP4.TextChanged += new System.EventHandler(this.txtIP4_TextChanged);
			// 
			// txtIP3
			// 
			this.txtIP3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtIP3.Location = new System.Drawing.Point(90, 4);
			this.txtIP3.MaxLength = 3;
			this.txtIP3.Name = "txtIP3";
			this.txtIP3.Size = new System.Drawing.Size(37, 12);
			this.txtIP3.TabIndex = 14;
			this.txtIP3.TabStop = false;
			this.txtIP3.Text = "14";
			this.txtIP3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtIP3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIP3_KeyPress);
			this.txtIP3.TextChanged += new System.EventHandler(this.txtIP3_TextChanged);
			// 
			// txtIP2
			// 
			this.txtIP2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtIP2.Location = new System.Drawing.Point(47, 4);
			this.txtIP2.MaxLength = 3;
			this.txtIP2.Name = "txtIP2";
			this.txtIP2.Size = new System.Drawing.Size(37, 12);
			this.txtIP2.TabIndex = 13;
			this.txtIP2.TabStop = false;
			this.txtIP2.Text = "168";
			this.txtIP2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtIP2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIP2_KeyPress);
			this.txtIP2.TextChanged += new System.EventHandler(this.txtIP2_TextChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.SystemColors.Window;
			this.label3.Location = new System.Drawing.Point(128, 3);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(7, 12);
			this.label3.TabIndex = 12;
			this.label3.Text = ".";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.SystemColors.Window;
			this.label2.Location = new System.Drawing.Point(83, 3);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(7, 12);
			this.label2.TabIndex = 11;
			this.label2.Text = ".";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.SystemColors.Window;
			this.label1.Location = new System.Drawing.Point(39, 3);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(7, 12);
			this.label1.TabIndex = 10;
			this.label1.Text = ".";
			// 
			// txtIP1
			// 
			this.txtIP1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtIP1.Location = new System.Drawing.Point(2, 4);
			this.txtIP1.MaxLength = 3;
			this.txtIP1.Name = "txtIP1";
			this.txtIP1.Size = new System.Drawing.Size(37, 12);
			this.txtIP1.TabIndex = 9;
			this.txtIP1.Text = "192";
			this.txtIP1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtIP1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIP1_KeyPress);
			this.txtIP1.TextChanged += new System.EventHandler(this.txtIP1_TextChanged);
			// 
			// txtIP
			// 
			this.txtIP.BackColor = System.Drawing.SystemColors.Window;
			this.txtIP.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtIP.Location = new System.Drawing.Point(0, 0);
			this.txtIP.Name = "txtIP";
			this.txtIP.ReadOnly = true;
			this.txtIP.Size = new System.Drawing.Size(176, 19);
			this.txtIP.TabIndex = 8;
			this.txtIP.TabStop = false;
			// 
			// IPAddress
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.txtIP4);
			this.Controls.Add(this.txtIP3);
			this.Controls.Add(this.txtIP2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtIP1);
			this.Controls.Add(this.txtIP);
			this.Name = "IPAddress";
			this.Size = new System.Drawing.Size(182, 27);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void txtIP1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// A '.' typed in a field moves the focus to the next field and selects its text.
			// ChkInputText then swallows the '.'.
			txtIPFocus(e.KeyChar,
								txtIP1,txtIP2);
			ChkInputText(sender,e);
		}
	
		private void txtIP2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			txtIPFocus(e.KeyChar,
								txtIP2,txtIP3);
			ChkInputText(sender,e);
	}

		private void txtIP3_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			txtIPFocus(e.KeyChar,
								txtIP3,txtIP4);
			ChkInputText(sender,e);
		}

		private void txtIP4_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The last field has no next field, so a '.' here is simply rejected.
			ChkInputText(sender,e);
		}
		private void txtIPFocus(char keyChar,TextBox current,TextBox next)
		{
			if(keyChar == '.')
			{
				next.Focus();
				next.SelectAll();
			}
		}
		//入力文字チェック
		private void ChkInputText(object sender, KeyPressEventArgs e)
		{
			// Only digits and backspace (8) get through. Pasted text bypasses this check but still
			// goes through IpTextValidate.
			if(e.KeyChar < '0' || e.KeyChar > '9')
			{
				if(e.KeyChar != 8)
				{
					e.Handled = true;
				}
			}
		}

		//入力文字の範囲制限
		private string IpTextValidate(string text)
		{
			// One to three digits, clamped to 255, e.g. "300" becomes "255". Anything else,
			// including an empty field, becomes "1".
			System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex("^[0-9]{1,3}$");

			if(r.IsMatch(text))
			{
				int val = int.Parse(text);				
				if(0 > val) text = "0";
				if(255 < val) text = "255";
			}
			else
			{
				// For example, backspacing over a lone "7" leaves an empty field, and the field
				// then shows "1", not "0".
				text = "1";
			}

			return text;
		}

		/// <summary>
		/// When validation changes the text, for example "300" to "255", the assignment raises
		/// TextChanged again and re-enters this handler. A listener can therefore get EvChgText for
		/// the same field more than once per edit.
		/// </summary>
		private void txtIP1_TextChanged(object sender, System.EventArgs e)
		{
			//テキストチェック
			txtIP1.Text = IpTextValidate(txtIP1.Text);

			//コントロールが変更されたことを通知
			this.OnEvChgText(this,1);
		}

		private void txtIP2_TextChanged(object sender, System.EventArgs e)
		{
			//テキストチェック
			txtIP2.Text = IpTextValidate(txtIP2.Text);

			//コントロールが変更されたことを通知
			this.OnEvChgText(this,2);
		}

		private void txtIP3_TextChanged(object sender, System.EventArgs e)
		{
			//テキストチェック
			txtIP3.Text = IpTextValidate(txtIP3.Text);

			//コントロールが変更されたことを通知
			this.OnEvChgText(this,3);
			}

		private void txtIP4_TextChanged(object sender, System.EventArgs e)
		{
			//テキストチェック
			txtIP4.Text = IpTextValidate(txtIP4.Text);

			//コントロールが変更されたことを通知
			this.OnEvChgText(this,4);
		}

		//テキストボックスに表示されているテキストを取得
		//-------------------------------
		[Bindable(false)]
		public override string Text
		{
			get
			{
				// Each field goes through byte.Parse, so leading zeros are dropped, e.g. "010"
				// gives "10".
				return string.Format("{0}.{1}.{2}.{3}",byte.Parse(txtIP1.Text),byte.Parse(txtIP2.Text),byte.Parse(txtIP3.Text),byte.Parse(txtIP4.Text));
			}
			//テキストボックスに表示されているテキストを設定
			set
			{
				System.Net.IPAddress ip;

				// A string that does not parse leaves the fields unchanged. Each field assignment
				// raises its own EvChgText.
				if(System.Net.IPAddress.TryParse(value, out ip))
				{
					byte[] ipByte = ip.GetAddressBytes();
					txtIP1.Text = System.Convert.ToString(ipByte[0]);
					txtIP2.Text = System.Convert.ToString(ipByte[1]);
					txtIP3.Text = System.Convert.ToString(ipByte[2]);
					txtIP4.Text = System.Convert.ToString(ipByte[3]);
				}
			}
		}
		//Int 変換
		//-------------------------------
		public Int32 i_Text1
		{	
			// Each i_Text property returns one field's octet widened to an int, in the range 0 to
			// 255.
			get
			{
				return byte.Parse(txtIP1.Text);
			}
		}
		//Int 変換
		//-------------------------------
		public Int32 i_Text2
		{	
			get
			{
				return byte.Parse(txtIP2.Text);
			}
		}

		//Int 変換
		//-------------------------------
		public Int32 i_Text3
		{	
			get
			{
				return  byte.Parse(txtIP3.Text);
			}
		}

		//Int 変換
		//-------------------------------
		public Int32 i_Text4
		{	
			get
			{
				return byte.Parse(txtIP4.Text);
			}
		}

		//4バイトの配列で返す。
		public byte[] uc_ArrayText
		{
			// Index 0 is the leftmost field, the same order that Text uses.
			get
			{
				byte[] ret = new byte[4];
				ret[0]=byte.Parse(txtIP1.Text);
				ret[1]=byte.Parse(txtIP2.Text);
				ret[2]=byte.Parse(txtIP3.Text);
				ret[3]=byte.Parse(txtIP4.Text);
				return ret;
			}
		}

	}
}
