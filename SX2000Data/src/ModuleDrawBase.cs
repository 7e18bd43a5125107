/*
 * Models drawable device modules that paint themselves onto a Graphics surface in one of two
 * modes: a list entry (image plus caption) or a bare connection image. The base class holds the
 * position, the two images and the brush, and its LoadImage method fetches images named after
 * m_Name from the resource manager. Each device subclass sets m_Name and then calls LoadImage in
 * its constructor, and overrides Code, DispName and sometimes CanConnect. Subclass Clone methods
 * use MemberwiseClone, a shallow copy, so clones share the same image, brush and pen objects.
 */
namespace SX2000Data
{
	public class ModuleDrawBase : IModuleDraw
	{
		#region メンバ変数
		//------------- メンバ変数 ------------
		protected System.Drawing.Image m_ListImage	= null;
		protected System.Drawing.Image m_ConnectImage = null;
		/// <summary>
		/// Top-left corner where either image is drawn; the list caption is placed relative to it.
		/// </summary>
		protected System.Drawing.Point m_Location = new System.Drawing.Point();
		protected System.Drawing.SolidBrush m_Brush = new System.Drawing.SolidBrush( System.Drawing.Color.Black );
		protected System.Drawing.Pen m_Pen = new System.Drawing.Pen( System.Drawing.Color.Black );
		/// <summary>
		/// Prefix of the resource keys; while it is null, LoadImage leaves both images null and
		/// Draw paints no image.
		/// </summary>
		protected string m_Name = null;
		#endregion

		#region インターフェース定義
		public virtual EnumModule Code{
			get{ return EnumModule.NONE; }
		}

		public virtual string Name{
			get{ return m_Name; }
		}

		public virtual string DispName{
			get{ return ""; }
		}

		public virtual System.Drawing.Point Location{
			get{ return m_Location; }
			set{ m_Location = value; }
		}

		/// <summary>
		/// List mode draws the list image at its own size, then the caption to its right; every
		/// other mode draws only the connection image and no text.
		/// </summary>
		public virtual void Draw( System.Drawing.Graphics gr, DrawMode mode ){
			if( mode == DrawMode.List ){ // 一覧表示用
				System.Drawing.Image img = m_ListImage;
				if( img != null ){
					gr.DrawImage( m_ListImage, new System.Drawing.Rectangle( m_Location, img.Size ) );
				}

				// 文字
				System.Drawing.Size listSize = ( img != null ) ? img.Size : System.Drawing.Size.Empty;
				// The caption starts 20 pixels right of the image and is centred on the image's
				// vertical midpoint; e.g. Location (10,5) with a 32x24 image gives (62,17), and
				// with no image it sits at (30,5).
				System.Drawing.Point pos = new System.Drawing.Point( m_Location.X + listSize.Width + 20, m_Location.Y + (listSize.Height / 2) );
				System.Drawing.StringFormat format = new System.Drawing.StringFormat();
				format.Alignment = System.Drawing.StringAlignment.Near;
				format.LineAlignment = System.Drawing.StringAlignment.Center;
				gr.DrawString( this.DispName, Language.DefaultFont, m_Brush, pos, format );
			}
			else{ // 接続用
				System.Drawing.Image img = m_ConnectImage;
				if( img != null ){
					gr.DrawImage( m_ConnectImage, new System.Drawing.Rectangle( m_Location, img.Size ) );
				}
			}
		}

		/// <summary>
		/// Returns 0x0 when the image for the mode is absent, so callers can lay out modules
		/// without null checks.
		/// </summary>
		public virtual System.Drawing.Size GetImageSize( DrawMode mode ){
			System.Drawing.Size ret = new System.Drawing.Size( 0, 0 );
			if( mode == DrawMode.Connection ){
				System.Drawing.Image img = m_ConnectImage;
				if( img != null )
					ret = img.Size;
			}
			else{
				System.Drawing.Image img = m_ListImage;
				if( img != null )
					ret = img.Size;
			}
			return ret;
		}

		/// <summary>
		/// The base type accepts no unit; only overrides allow connections.
		/// </summary>
		public virtual bool CanConnect( EnumUnit code ){ return false; }

		/// <summary>
		/// Copies only the location; the new instance has no name and no images, so it draws no
		/// image.
		/// </summary>
		public virtual IModuleDraw Clone(){
			ModuleDrawBase ret = new ModuleDrawBase();
			ret.m_Location = this.m_Location;
			return ret;
		}
		#endregion

		#region 内部メソッド
		/// <summary>
		/// The "as" cast gives null for a missing or non-image resource, which Draw and
		/// GetImageSize treat as "no image".
		/// </summary>
		protected virtual void LoadImage(){
			if( m_Name != null ){
				m_ListImage = ResMng.Resource.GetObject( m_Name + "_List" ) as System.Drawing.Image;
				m_ConnectImage = ResMng.Resource.GetObject( m_Name + "_Connect" ) as System.Drawing.Image;
			}
		}
		#endregion
	}

	#region SX200RMDraw
	public class SX200RMDraw : ModuleDrawBase
	{
		#region インターフェース定義
		public SX200RMDraw()
		{
			m_Name = "SX-200RM";
			LoadImage();
		}

		public override EnumModule Code{
			get{ return EnumModule.SX200RM; }
		}

		public override string DispName{
			get{ return Language.Current.Comm.SX200RM.Text; }
		}

		/// <summary>
		/// Accepts exactly these five unit codes and rejects all others.
		/// </summary>
		public override bool CanConnect( EnumUnit code ){
			if( code == EnumUnit.SX2000CI ||
				code == EnumUnit.SX2000CO ||
				code == EnumUnit.RM200S ||
				code == EnumUnit.RM200SA ||
				code == EnumUnit.RM200SF )
				return true;
			return false;
		}

		public override IModuleDraw Clone(){
			return (SX200RMDraw)this.MemberwiseClone();
		}
		#endregion
	}
	#endregion

	#region DSeriesDraw
	public class DSeriesDraw : ModuleDrawBase
	{
		#region メンバ変数
		System.Drawing.Image m_ImageCD = null;
		#endregion

		#region インターフェース定義
		public DSeriesDraw( )
		{
			// Loaded before the name is set, and independently of LoadImage.
			m_ImageCD = ResMng.Resource.GetObject( "CD" ) as System.Drawing.Image;
			// This name is never passed to LoadImage here; subclass constructors run after this
			// one, replace the name and then load their own images.
			m_Name = "DSeries";
		}

		public override EnumModule Code{
			get{ return EnumModule.NONE; }
		}

		public override string DispName{
			get{ return ""; }
		}

		public override void Draw( System.Drawing.Graphics gr, DrawMode mode ){
			// 基本クラスの処理を実行する
			base.Draw(gr,mode);
			
		}

		public override IModuleDraw Clone(){
			return (DSeriesDraw)this.MemberwiseClone();
		}
		#endregion
	}
	#endregion

	#region D921FDraw
	public class D921FDraw : DSeriesDraw
	{
		#region インターフェース定義
		/// <summary>
		/// Runs after the DSeriesDraw constructor, so this name overrides "DSeries" before
		/// LoadImage reads it.
		/// </summary>
		public D921FDraw()
		{
			m_Name = "D-921F";
			LoadImage();
		}

		public override EnumModule Code{
			get{ return EnumModule.D921F; }
		}

		public override string DispName{
			get{ return Language.Current.Comm.D921F.Text; }
		}

		/// <summary>
		/// Shallow copy keeps the loaded images, unlike the base Clone.
		/// </summary>
		public override IModuleDraw Clone(){
			return (D921FDraw)this.MemberwiseClone();
		}
		#endregion
	}
	#endregion

	#region D921EDraw
	public class D921EDraw : DSeriesDraw
	{
		#region インターフェース定義
		public D921EDraw( )
		{
			m_Name = "D-921E";
			LoadImage();
		}

		public override EnumModule Code{
			get{ return EnumModule.D921E; }
		}

		public override string DispName{
			get{ return  Language.Current.Comm.D921E.Text; }
		}

		public override IModuleDraw Clone(){
			return (D921EDraw)this.MemberwiseClone();
		}
		#endregion
	}
	#endregion

	#region D922FDraw
	public class D922FDraw : DSeriesDraw
	{
		#region インターフェース定義
		public D922FDraw()
		{
			m_Name = "D-922F";
			LoadImage();
		}

		public override string DispName{
			get{ return Language.Current.Comm.D922F.Text; }
		}
		
		public override EnumModule Code{
			get{ return EnumModule.D922F; }
		}

		public override IModuleDraw Clone(){
			return (D922FDraw)this.MemberwiseClone();
		}
		#endregion
	}
	#endregion

	#region D922EDraw
	public class D922EDraw : DSeriesDraw
	{
		#region インターフェース定義
		public D922EDraw()
		{
			m_Name = "D-922E";
			LoadImage();
		}
		
		public override string DispName{
			get{ return Language.Current.Comm.D922E.Text; }
		}
	
		public override EnumModule Code{
			get{ return EnumModule.D922E; }
		}

		public override IModuleDraw Clone(){
			return (D922EDraw)this.MemberwiseClone();
		}
		#endregion
	}
	#endregion

	#region D936RDraw
	public class D936RDraw : DSeriesDraw
	{
		#region インターフェース定義
		public D936RDraw()
		{
			m_Name = "D-936R";
			LoadImage();
		}

		public override EnumModule Code{
			get{ return EnumModule.D936R; }
		}

		public override string DispName{
			get{ return Language.Current.Comm.D936R.Text; }
		}

		public override IModuleDraw Clone(){
			return (D936RDraw)this.MemberwiseClone();
		}
		#endregion
	}
	#endregion
}
