/*
 * The example of the library, standing in for the report control that would call it: it builds a
 * text element and a 2 x 2 table element from a line of text, saves both in the Version1 layout,
 * reads them back, prints them and draws them into a PNG beside the file.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace Ralmetro.RprtNET
{
	/// <summary>
	/// 帳票要素を保存・読込して描画する例
	/// </summary>
	internal class Program
	{
		/// <summary>
		/// Returns 1 when the argument count is wrong and 0 once the PNG is saved; args[0] is the
		/// element file path and args[1] is the text put into both elements.
		/// </summary>
		static int Main(string[] args)
		{
			if(args.Length != 2)
			{
				Console.WriteLine("usage: mono RprtNET.Example.exe <file> <text>");
				return 1;
			}

			// The one bitmap serves twice: its Graphics measures each character while the text
			// element is built, and is later cleared and drawn on, so the 420 x 160 canvas must
			// hold both element boxes (the table ends at y 140).
			Bitmap bmp = new Bitmap(420, 160);
			Graphics g = Graphics.FromImage(bmp);
			Font font = Uty.Font("IPAGothic", 12f, FontStyle.Regular);

			// 文章要素：1文字ずつ計った文字情報を持つ
			DrawItem text = new DrawItem(DrawItemType.TextHori);
			text.LeftTop = new PointF(10, 10);
			text.RightBottom = new PointF(410, 40);
			foreach(char c in args[1])
			{
				CharInfo cinfo = new CharInfo();
				SizeF size = Uty.GetCharSize(g, c, font);
				cinfo.C = c;
				cinfo.W = size.Width;
				cinfo.H = size.Height;
				cinfo.FontName = font.Name;
				cinfo.SizeInPoints = font.SizeInPoints;
				cinfo.FontStyle = font.Style;
				cinfo.FontColor = Color.Black;
				// Count is read before Add, so CharInfoIndex equals the position the character
				// takes in CharInfoAry; for example, the third character gets 2.
				cinfo.CharInfoIndex = text.CharInfoAry.Count;
				text.CharInfoAry.Add(cinfo);
			}

			// 表要素：2行2列で、最初のセルに文章を持つ
			DrawItem table = new DrawItem(DrawItemType.Table);
			table.LeftTop = new PointF(10, 60);
			table.RightBottom = new PointF(410, 140);
			table.RowCount = 2;
			table.ColumnCount = 2;
			// Four cells for RowCount 2 times ColumnCount 2; GetCell(0, 0) below needs the list
			// filled before it is called.
			for(int i=0; i<4; ++i)
			{
				TblCell cell = new TblCell();
				cell.FontName = font.Name;
				cell.SizeInPoints = font.SizeInPoints;
				table.Cells.Add(cell);
			}
			table.GetCell(0, 0).Text = args[1];
			// One width per column and one height per row: 200 + 200 = 400 matches the element
			// width 410 - 10, and 40 + 40 = 80 matches 140 - 60.
			table.CellWidths.Add(200f);
			table.CellWidths.Add(200f);
			table.CellHeights.Add(40f);
			table.CellHeights.Add(40f);

			// Both elements are written back to back with no count or header between them, so the
			// reader separates them only by reading each element in full.
			using(BinaryWriter writer = new BinaryWriter(File.Create(args[0])))
			{
				text.Write(writer, FileVersion.Version1);
				table.Write(writer, FileVersion.Version1);
			}

			g.Clear(Color.White);
			using(BinaryReader reader = new BinaryReader(File.OpenRead(args[0])))
			{
				// Each Read must consume exactly the bytes its Write produced, or the next element
				// would start at the wrong byte and the loop would misread the rest.
				while(reader.BaseStream.Position < reader.BaseStream.Length)
				{
					// A fresh element is made for each record; its ItemType after Read tells a
					// table from text.
					DrawItem item = new DrawItem(DrawItemType.None);
					item.Read(reader, FileVersion.Version1);
					RectangleF bounds = RectangleF.FromLTRB(item.LeftTop.X, item.LeftTop.Y, item.RightBottom.X, item.RightBottom.Y);
					string str;
					// A table shows only its first cell's text inside a frame rounded with radius
					// 8 on all four corners; any other element rebuilds its string from the stored
					// characters.
					if(item.ItemType == DrawItemType.Table)
					{
						str = item.GetCell(0, 0).Text;
						Uty.DrawRoundedRectangle(g, Pens.Black, bounds.X, bounds.Y, bounds.Width, bounds.Height, 8f, true, true, true, true);
					}
					else
					{
						StringBuilder sb = new StringBuilder();
						foreach(CharInfo cinfo in item.CharInfoAry)
							sb.Append(cinfo.C);
						str = sb.ToString();
					}
					Console.WriteLine("{0} {1} {2}", item.ItemType, bounds, str);
					// Both kinds of element then draw their string through the same call, clipped
					// to their saved bounds.
					Uty.DrawGaijiString(g, str, true, true, "Gaiji", true, font, Brushes.Black, bounds);
				}
			}

			string png = Path.ChangeExtension(args[0], ".png");
			bmp.Save(png, ImageFormat.Png);
			Console.WriteLine(png);
			return 0;
		}
	}
}
