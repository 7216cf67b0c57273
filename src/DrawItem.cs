/*
 * Holds one report layout element of any kind (horizontal or vertical text, horizontal or vertical
 * field, image or table) in a single class whose fields are used according to ItemType, and saves,
 * loads and copies it. Write and Read dispatch on the file version. For Version1 they stream the
 * type and bounds, then a block chosen by ItemType, then a trailer of line, hatch, corner and
 * transparency settings that every type writes. Text elements delegate their characters to
 * CharInfo and tables their cells to TblCell, using the same version. Editing state such as
 * Selected, the caret index and the selection range lives only in memory; Copy carries it, and the
 * binary format never saves it.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections;

using System.IO;

using System.Drawing.Drawing2D;

namespace Ralmetro.RprtNET
{
	/// <summary>
	/// 帳票文章要素／表要素／画像要素を保持するクラス
	/// </summary>
	[Serializable]
	internal class DrawItem
	{
		#region 全帳票要素の持つ属性

		/// <summary>
		/// 帳票要素種別
		/// </summary>
		public	DrawItemType	ItemType;

		/// <summary>
		/// 左上
		/// </summary>
		public	PointF			LeftTop;

		/// <summary>
		/// 右下
		/// </summary>
		public	PointF			RightBottom;

		/// <summary>
		/// 選択状態か
		/// </summary>
		public	bool			Selected;
		#endregion

		#region 文章帳票要素／表帳票要素の持つ属性

		/// <summary>
		/// 文章表示要素中の文字情報
		/// </summary>
		public	ArrayList		CharInfoAry;

		/// <summary>
		/// 文章表示要素中の文字情報の位置
		/// </summary>
		public	int				CharInfoAryIndex;

		/// <summary>
		/// カーソル位置-trueなら左上／falseなら右下
		/// </summary>
		public	bool			CoursorLineTop;

		/// <summary>
		/// 選択範囲-開始位置
		/// </summary>
		public	int				IndxSelSta;

		/// <summary>
		/// 選択範囲-終了位置
		/// </summary>
		public	int				IndxSelEnd;

		/// <summary>
		/// 操作されたキーのキーイベントを文章編集枠も受け取る
		/// </summary>
		public	bool			KeyEffectToTextBoxFrame;

		/// <summary>
		/// 余白-左
		/// </summary>
		public	float			MarginLeft;

		/// <summary>
		/// 余白-右
		/// </summary>
		public	float			MarginRight;

		/// <summary>
		/// 余白-上
		/// </summary>
		public	float			MarginTop;
	
		/// <summary>
		/// 余白-下
		/// </summary>
		public	float			MarginBottom;

		/// <summary>
		/// 文字詰め
		/// </summary>
		public	float			CharSpace;

		/// <summary>
		/// 行隔
		/// </summary>
		public	float			LineSpace;

		/// <summary>
		/// 文章水平方向位置のアライメント種別
		/// </summary>
		public	TextAlignment	TextAlignment;

		/// <summary>
		/// 文章垂直方向位置のアライメント種別
		/// </summary>
		public LineAlignment	LineAlignment;

		#endregion

		#region 文章帳票要素の持つ属性
		/// <summary>
		/// 文章フレーム線を描くか
		/// </summary>
		public	bool			EnableBorderLine;
		#endregion

		#region 表帳票要素の持つ属性
		/// <summary>
		/// 線を描かないか
		/// </summary>
		public	bool			NoLine;
		
		/// <summary>
		/// 線の色
		/// </summary>
		public	Color			LineColor;
		/// <summary>
		/// 線の太さ
		/// </summary>
		public	float			LineThickness;
		/// <summary>
		/// 線の描き方
		/// </summary>
		public	RprtDashStyle	LineDashStyle;

		/// <summary>
		/// 線種
		/// </summary>
		public	RprtLineStyle	LineStyle;

		/// <summary>
		/// The constructor starts the hatch settings as NoneHatchStyle true, FillHatchStyle false,
		/// Horizontal, black on white; all five are saved in the trailer for every element type.
		/// </summary>
		public	bool			NoneHatchStyle;
		public	bool			FillHatchStyle;
		public	HatchStyle		HatchStyle;
		public	Color			HatchForeColor;	
		public	Color			HatchBackColor;	

		/// <summary>
		/// The four corner flags and CornerRadius default to false and 0 and are saved in the
		/// trailer for every element type.
		/// </summary>
		public	bool			RoundLeftTop;		// 左上の角が丸いか
		public	bool			RoundRightTop;		// 右上の角が丸いか
		public	bool			RoundRightBottom;	// 右下の角が丸いか
		public	bool			RoundLeftBottom;	// 左下の角が丸いか
		public	float			CornerRadius;		//丸みの半径

		#endregion

		#region 表帳票要素／画像要素の持つ共有属性

		/// <summary>
		/// オブジェクトの名前
		/// </summary>
		public	string			ObjectName;

		#endregion

		#region 文章帳票要素／フィールド要素の持つ属性

		/// <summary>
		/// フォント名
		/// </summary>
		public	string			FontName;

		/// <summary>
		/// フォント大きさ
		/// </summary>
		public	float			SizeInPoints;

		/// <summary>
		/// フォントスタイル
		/// </summary>
		public	FontStyle		FontStyle;

		/// <summary>
		/// フォント色
		/// </summary>
		public	Color			FontColor;

		/// <summary>
		/// フィールド要素テキスト
		/// </summary>
		public	string			Text;

		#endregion

		#region 画像要素の持つ属性

		/// <summary>
		/// 画像ハンドル
		/// </summary>
		public	Image			Image;

		/// <summary>
		/// 縦横比を保つか
		/// </summary>
		public	bool			SameRatio;
	
		#endregion

		#region 表帳票要素の持つ属性

		/// <summary>
		/// 行数
		/// </summary>
		public	int				RowCount;

		/// <summary>
		/// 列数
		/// </summary>
		public	int				ColumnCount;

		/// <summary>
		/// 表のセル情報
		/// </summary>
		public	ArrayList		Cells;

		/// <summary>
		/// 表の列幅情報
		/// </summary>
		public	ArrayList		CellWidths;

		/// <summary>
		/// 表の行高情報
		/// </summary>
		public	ArrayList		CellHeights;

		/// <summary>
		/// セル編集の開始行
		/// </summary>
		public	int				EditRowSta;

		/// <summary>
		/// セル編集の終了行
		/// </summary>
		public	int				EditRowEnd;

		/// <summary>
		/// セル編集の開始列
		/// </summary>
		public	int				EditColumnSta;

		/// <summary>
		/// セル編集の終了列
		/// </summary>
		public	int				EditColumnEnd;
		#endregion

		#region 帳票要素の共有属性

		/// <summary>
		/// 透過度（画像要素、フィールド要素、バーコード要素）
		/// </summary>
		public	byte			Transparency;
		#endregion

		/// <summary>
		/// Every index field starts at -1, outside any valid list position, and the three lists
		/// start empty so the serialisation and copy loops never meet null.
		/// </summary>
		public DrawItem(DrawItemType type)
		{
			this.ItemType = type;
			this.CharInfoAry = new ArrayList();
			this.CharInfoAryIndex = -1;
			this.IndxSelSta = -1;
			this.IndxSelEnd = -1;
			this.CoursorLineTop = true; // 左上から

			this.TextAlignment = TextAlignment.Left;
			this.LineAlignment = LineAlignment.Top;

			this.NoneHatchStyle = true;
			this.FillHatchStyle = false;
			this.HatchStyle = HatchStyle.Horizontal;
			this.HatchForeColor = Color.Black;
			this.HatchBackColor = Color.White;

			this.EnableBorderLine = false;

			this.LineColor = Color.Black;
			// Same default thickness as TblLine, so a new element's frame matches a new table
			// line.
			this.LineThickness = 1.1811024f;
			this.LineDashStyle = RprtDashStyle.Solid;
			this.LineStyle = RprtLineStyle.OneLine;

			this.FontColor = Color.Black;

			this.ObjectName = string.Empty;
			this.FontName = string.Empty;
			this.Text = string.Empty;
			this.SameRatio = true;
			this.Cells = new ArrayList();
			this.CellWidths = new ArrayList();
			this.CellHeights = new ArrayList();
			this.EditRowSta = -1;
			this.EditRowEnd = -1;
			this.EditColumnSta = -1;
			this.EditColumnEnd = -1;
			// Images start at Transparency 100, while every other type starts at the byte's
			// maximum of 255.
			if(type == DrawItemType.Image)
				this.Transparency = 100;
			else
				this.Transparency = 255;
		}


		/// <summary>
		/// DrawItemの内容を書き込む
		/// </summary>
		/// <param name="binWriter"></param>
		/// <param name="version"></param>
		public void Write(BinaryWriter binWriter, FileVersion version)
		{
			// Version2 writes nothing; only Version1 has a layout.
			switch(version)
			{
			case FileVersion.Version1:
				this.WriteVersion1(binWriter); break;
			case FileVersion.Version2:
				break;
			}
		}
		void WriteVersion1(BinaryWriter binWriter)
		{
			// Nested CharInfo and TblCell writes are pinned to Version1 so the whole element
			// shares one layout.
			FileVersion		version = FileVersion.Version1;
			int				i, num;

			binWriter.Write((int)this.ItemType);
			binWriter.Write(this.LeftTop.X);
			binWriter.Write(this.LeftTop.Y);
			binWriter.Write(this.RightBottom.X);
			binWriter.Write(this.RightBottom.Y);

			// Types with no case here, such as None, write only the type, the bounds and the
			// trailer, and ReadVersion1 mirrors this.
			switch(this.ItemType)
			{
			case DrawItemType.TextHori:
			case DrawItemType.TextVert:
				// Text: the character count, then each CharInfo, then the layout settings;
				// FontName, SizeInPoints and Text are not part of this block.
				num = this.CharInfoAry.Count;
				binWriter.Write(num);
				for(i=0; i<num; ++i)
				{
					CharInfo		cinfo;
					cinfo = (CharInfo)this.CharInfoAry[i];
					cinfo.Write(binWriter, version);
				}

				binWriter.Write(this.MarginLeft);
				binWriter.Write(this.MarginRight);
				binWriter.Write(this.MarginTop);
				binWriter.Write(this.MarginBottom);
				binWriter.Write(this.CharSpace);
				binWriter.Write(this.LineSpace);
				binWriter.Write((int)this.TextAlignment);
				binWriter.Write((int)this.LineAlignment);
				binWriter.Write(this.EnableBorderLine);
				break;

			case DrawItemType.HField:
			case DrawItemType.VField:
				// Field: ObjectName and FontName each as a character count followed by the
				// characters, then font size, style and colour, and the same layout settings as
				// text; the Text field itself is not written.
				num = this.ObjectName.Length;
				binWriter.Write(num);
				char[] c1 = this.ObjectName.ToCharArray();
				binWriter.Write(c1);

				num = this.FontName.Length;
				binWriter.Write(num);
				char[] c2 = this.FontName.ToCharArray();
				binWriter.Write(c2);
				
				binWriter.Write(this.SizeInPoints);
				binWriter.Write((int)this.FontStyle);
				binWriter.Write(this.FontColor.ToArgb());

				binWriter.Write(this.MarginLeft);
				binWriter.Write(this.MarginRight);
				binWriter.Write(this.MarginTop);
				binWriter.Write(this.MarginBottom);
				binWriter.Write(this.CharSpace);
				binWriter.Write(this.LineSpace);
				binWriter.Write((int)this.TextAlignment);
				binWriter.Write((int)this.LineAlignment);
				binWriter.Write(this.EnableBorderLine);
				break;

			case DrawItemType.Image:
				// GetBuffer returns the stream's whole internal array, which can be longer than
				// the data, so only stream.Length bytes are written after the length prefix.
				// RawFormat keeps the image's own encoding; a null Image throws here.
				MemoryStream stream = new MemoryStream();
				this.Image.Save(stream, this.Image.RawFormat);
				num = (int)stream.Length;
				binWriter.Write(num);
				byte[] buff = stream.GetBuffer();
				binWriter.Write(buff, 0, num);
				binWriter.Write(this.SameRatio);
				break;

			// Table: the name, RowCount and ColumnCount, then the cells, widths and heights, each
			// preceded by its own count, so the cell count is stored separately from RowCount
			// times ColumnCount.
			case DrawItemType.Table:
				num = this.ObjectName.Length;
				binWriter.Write(num);
				char[] c3 = this.ObjectName.ToCharArray();
				binWriter.Write(c3);

				binWriter.Write(this.RowCount);
				binWriter.Write(this.ColumnCount);

				num = this.Cells.Count;
				binWriter.Write(num);
				for(i=0; i<num; ++i)
				{
					TblCell		cell;
					cell = (TblCell)this.Cells[i];
					cell.Write(binWriter, version);
				}

				num = this.CellWidths.Count;
				binWriter.Write(num);
				for(i=0; i<num; ++i)
				{
					float		w;
					// CellWidths and CellHeights must hold boxed float values; any other element
					// type makes this unboxing cast throw InvalidCastException.
					w = (float)this.CellWidths[i];
					binWriter.Write(w);
				}

				num = this.CellHeights.Count;
				binWriter.Write(num);
				for(i=0; i<num; ++i)
				{
					float		h;
					h = (float)this.CellHeights[i];
					binWriter.Write(h);
				}

				break;
			}

			// Trailer written for every type; ReadVersion1 reads it back after the type block in
			// the same order.
			binWriter.Write(this.NoLine);
			binWriter.Write(this.LineColor.ToArgb());
			binWriter.Write(this.LineThickness);
			binWriter.Write((int)this.LineDashStyle);
			binWriter.Write((int)this.LineStyle);

			binWriter.Write(this.NoneHatchStyle);
			binWriter.Write(this.FillHatchStyle);
			binWriter.Write((int)this.HatchStyle);
			binWriter.Write(this.HatchForeColor.ToArgb());
			binWriter.Write(this.HatchBackColor.ToArgb());

			binWriter.Write(this.RoundLeftTop);		// 左上の角が丸いか
			binWriter.Write(this.RoundRightTop);	// 右上の角が丸いか
			binWriter.Write(this.RoundRightBottom);	// 右下の角が丸いか
			binWriter.Write(this.RoundLeftBottom);	// 左下の角が丸いか
			binWriter.Write(this.CornerRadius);		//丸みの半径


			// Transparency is a byte, so it takes exactly one byte and is read back with ReadByte.
			binWriter.Write(this.Transparency);
		}

		/// <summary>
		/// DrawItemの内容を読み込む
		/// </summary>
		/// <param name="binReader"></param>
		/// <param name="version"></param>
		public void Read(BinaryReader binReader, FileVersion version)
		{
			switch(version)
			{
			case FileVersion.Version1:
				this.ReadVersion1(binReader); break;
			case FileVersion.Version2:
				break;
			}
		}
		/// <summary>
		/// Mirrors WriteVersion1 field for field. A change in one must be made in the other, or
		/// every value after the change is read from the wrong offset.
		/// </summary>
		void ReadVersion1(BinaryReader binReader)
		{
			FileVersion		version = FileVersion.Version1;
			int				i, num, rgb;

			this.ItemType = (DrawItemType) binReader.ReadInt32();
			this.LeftTop.X = binReader.ReadSingle();
			this.LeftTop.Y = binReader.ReadSingle();
			this.RightBottom.X = binReader.ReadSingle();
			this.RightBottom.Y = binReader.ReadSingle();

			switch(this.ItemType)
			{
			case DrawItemType.TextHori:
			case DrawItemType.TextVert:
				// Lists are replaced rather than appended to, so reading into an existing item
				// discards its previous characters.
				this.CharInfoAry = new ArrayList();
				num = binReader.ReadInt32();
				for(i=0; i<num; ++i)
				{
					CharInfo		cinfo;
					cinfo = new CharInfo();
					cinfo.Read(binReader, version);
					this.CharInfoAry.Add(cinfo);
				}

				this.MarginLeft = binReader.ReadSingle();
				this.MarginRight = binReader.ReadSingle();
				this.MarginTop = binReader.ReadSingle();
				this.MarginBottom = binReader.ReadSingle();
				this.CharSpace = binReader.ReadSingle();
				this.LineSpace = binReader.ReadSingle();
				// Enum values are cast from int without range checks, so an unknown number becomes
				// an undefined enum value rather than an error.
				this.TextAlignment = (TextAlignment) binReader.ReadInt32();
				this.LineAlignment = (LineAlignment) binReader.ReadInt32();
				this.EnableBorderLine = binReader.ReadBoolean();
				break;

			case DrawItemType.HField:
			case DrawItemType.VField:
				num = binReader.ReadInt32();
				// ReadChars takes a character count, matching the Length written by WriteVersion1,
				// not a byte count.
				char[] c1 = binReader.ReadChars(num);
				this.ObjectName = new string(c1);

				num = binReader.ReadInt32();
				char[] c2 = binReader.ReadChars(num);
				this.FontName = new string(c2);
				
				this.SizeInPoints = binReader.ReadSingle();
				this.FontStyle = (FontStyle) binReader.ReadInt32();
				rgb = binReader.ReadInt32();
				this.FontColor = Color.FromArgb(rgb);

				this.MarginLeft = binReader.ReadSingle();
				this.MarginRight = binReader.ReadSingle();
				this.MarginTop = binReader.ReadSingle();
				this.MarginBottom = binReader.ReadSingle();
				this.CharSpace = binReader.ReadSingle();
				this.LineSpace = binReader.ReadSingle();
				this.TextAlignment = (TextAlignment) binReader.ReadInt32();
				this.LineAlignment = (LineAlignment) binReader.ReadInt32();
				this.EnableBorderLine = binReader.ReadBoolean();
				break;

			case DrawItemType.Image:
				num = binReader.ReadInt32();
				byte[] buff = binReader.ReadBytes(num);
				// The MemoryStream is not disposed; GDI+ needs the stream behind Image.FromStream
				// to stay open while the image is in use.
				MemoryStream stream = new MemoryStream();
				stream.Write(buff, 0, num);
				stream.Position = 0;
				this.Image = Image.FromStream(stream);
				this.SameRatio = binReader.ReadBoolean();

				break;

			case DrawItemType.Table:
				num = binReader.ReadInt32();
				char[] c3 = binReader.ReadChars(num);
				this.ObjectName = new string(c3);
				// RowCount and ColumnCount are read before the cells and are not checked against
				// the cell count that follows.
				this.RowCount = binReader.ReadInt32();
				this.ColumnCount = binReader.ReadInt32();
				this.Cells = new ArrayList();
				num = binReader.ReadInt32();
				for(i=0; i<num; ++i)
				{
					TblCell		cell;
					cell = new TblCell();
					cell.Read(binReader, version);
					this.Cells.Add(cell);
				}

				this.CellWidths = new ArrayList();
				num = binReader.ReadInt32();
				for(i=0; i<num; ++i)
				{
					float		w;
					w = binReader.ReadSingle();
					// Adding the float boxes it, which is what the (float) unboxing in
					// WriteVersion1 and Copy expects.
					this.CellWidths.Add(w);
				}

				this.CellHeights = new ArrayList();
				num = binReader.ReadInt32();
				for(i=0; i<num; ++i)
				{
					float		h;
					h = binReader.ReadSingle();
					this.CellHeights.Add(h);
				}

				break;
			}

			// Read back for every type, including those with no type block.
			this.NoLine = binReader.ReadBoolean();
			rgb = binReader.ReadInt32();
			this.LineColor = Color.FromArgb(rgb);
			this.LineThickness = binReader.ReadSingle();
			this.LineDashStyle = (RprtDashStyle) binReader.ReadInt32();
			this.LineStyle = (RprtLineStyle) binReader.ReadInt32();

			this.NoneHatchStyle = binReader.ReadBoolean();
			this.FillHatchStyle = binReader.ReadBoolean();
			this.HatchStyle = (HatchStyle) binReader.ReadInt32();
			rgb = binReader.ReadInt32();
			this.HatchForeColor = Color.FromArgb(rgb);
			rgb = binReader.ReadInt32();
			this.HatchBackColor = Color.FromArgb(rgb);
			this.RoundLeftTop = binReader.ReadBoolean();		// 左上の角が丸いか
			this.RoundRightTop = binReader.ReadBoolean();		// 右上の角が丸いか
			this.RoundRightBottom = binReader.ReadBoolean();	// 右下の角が丸いか
			this.RoundLeftBottom = binReader.ReadBoolean();	// 左下の角が丸いか
			this.CornerRadius = binReader.ReadSingle();		//丸みの半径

			this.Transparency = binReader.ReadByte();
		}

		#region DrawItemをコピーする
		/// <summary>
		/// DrawItemオブジェクトをコピーする
		/// </summary>
		/// <param name="src"></param>
		/// <returns></returns>
		public static DrawItem Copy(DrawItem src)
		{
			// Built as None, so it starts with Transparency 255 and empty lists; every field is
			// then overwritten from src.
			DrawItem		obj = new DrawItem(DrawItemType.None);
			int				i, num;

			obj.ItemType = src.ItemType;
			obj.LeftTop = src.LeftTop;
			obj.RightBottom = src.RightBottom;
			obj.Selected = src.Selected;

			num = src.CharInfoAry.Count;
			obj.CharInfoAry.Clear();
			for(i=0; i<num; ++i)
			{
				CharInfo		org, copy_obj;
				org = (CharInfo)src.CharInfoAry[i];
				// Characters are deep-copied, so editing the copy's text leaves src unchanged.
				copy_obj = CharInfo.Copy(org);
				obj.CharInfoAry.Add(copy_obj);
			}

			// The caret index and selection range carry over, so the copy starts in the same
			// editing state as src.
			obj.CharInfoAryIndex = src.CharInfoAryIndex;

			obj.CoursorLineTop = src.CoursorLineTop;

			obj.IndxSelSta = src.IndxSelSta;
			obj.IndxSelEnd = src.IndxSelEnd;

			obj.MarginLeft = src.MarginLeft;
			obj.MarginRight = src.MarginRight;
			obj.MarginTop = src.MarginTop;
			obj.MarginBottom = src.MarginBottom;
			obj.CharSpace = src.CharSpace;
			obj.LineSpace = src.LineSpace;
			obj.TextAlignment = src.TextAlignment;
			obj.LineAlignment = src.LineAlignment;

			// KeyEffectToTextBoxFrame and Selected are copied here, although the binary format
			// never writes or reads them.
			obj.KeyEffectToTextBoxFrame = src.KeyEffectToTextBoxFrame;
			obj.EnableBorderLine = src.EnableBorderLine;

			obj.NoLine = src.NoLine;
			obj.LineColor = src.LineColor;
			obj.LineThickness = src.LineThickness;
			obj.LineDashStyle = src.LineDashStyle;
			obj.LineStyle = src.LineStyle;

			obj.NoneHatchStyle = src.NoneHatchStyle;
			obj.FillHatchStyle = src.FillHatchStyle;
			obj.HatchStyle = src.HatchStyle;
			obj.HatchForeColor = src.HatchForeColor;
			obj.HatchBackColor = src.HatchBackColor;

			obj.RoundLeftTop = src.RoundLeftTop;		// 左上の角が丸いか
			obj.RoundRightTop = src.RoundRightTop;		// 右上の角が丸いか
			obj.RoundRightBottom = src.RoundRightBottom;	// 右下の角が丸いか
			obj.RoundLeftBottom = src.RoundLeftBottom;	// 左下の角が丸いか
			obj.CornerRadius = src.CornerRadius;		//丸みの半径


			// String.Copy throws if src.ObjectName, FontName or Text is null; the constructor sets
			// all three to empty.
			obj.ObjectName = String.Copy(src.ObjectName);

			obj.FontName = String.Copy(src.FontName);
			obj.SizeInPoints = src.SizeInPoints;
			obj.FontStyle = src.FontStyle;
			obj.FontColor = src.FontColor;
			obj.Text = String.Copy(src.Text);

			// Image is assigned by reference, so src and the copy share one Image object.
			obj.Image = src.Image;
			obj.SameRatio = src.SameRatio;

			obj.RowCount = src.RowCount;
			obj.ColumnCount = src.ColumnCount;
	
			num = src.Cells.Count;
			obj.Cells.Clear();
			for(i=0; i<num; ++i)
			{
				TblCell		org, copy_obj;
				org = (TblCell)src.Cells[i];
				// Cells are deep-copied through TblCell.Copy; the widths and heights below are
				// copied as new boxed floats.
				copy_obj = TblCell.Copy(org);
				obj.Cells.Add(copy_obj);
			}

			num = src.CellWidths.Count;
			obj.CellWidths.Clear();
			for(i=0; i<num; ++i)
			{
				obj.CellWidths.Add((float)src.CellWidths[i]);
			}

			num = src.CellHeights.Count;
			obj.CellHeights.Clear();
			for(i=0; i<num; ++i)
			{
				obj.CellHeights.Add((float)src.CellHeights[i]);
			}

			obj.EditRowSta = src.EditRowSta;
			obj.EditRowEnd = src.EditRowEnd;
			obj.EditColumnSta = src.EditColumnSta;
			obj.EditColumnEnd = src.EditColumnEnd;

			obj.Transparency = src.Transparency;

			return obj;
		}
		#endregion DrawItemをコピーする

		/// <summary>
		/// 指定位置のセルを返す
		/// </summary>
		/// <param name="row">行</param>
		/// <param name="column">列</param>
		/// <returns>セル</returns>
		public TblCell GetCell(int row, int column)
		{
			int				i;
			// Cells are stored row by row, so with ColumnCount 4, row 2 and column 1 give index
			// 4*2+1 = 9. An index outside Cells makes ArrayList throw ArgumentOutOfRangeException,
			// and row and column are not checked against RowCount or ColumnCount.
			i = this.ColumnCount * row + column;
			return (TblCell)this.Cells[i];
		}
	}
}
