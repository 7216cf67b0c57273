/*
 * Tests the report elements' binary save and load, their deep copy, cell lookup and table-line
 * comparison. Char builds a fully styled character. Table builds a rows x columns table whose
 * cells hold "cell0", "cell1", … in row-major order, with widths 20, 21, … and heights 10, 11, ….
 * Elements are written one after another into a memory stream and read back into fresh elements,
 * so each Read must stop exactly where its Write ended. Version2 is checked to leave both streams
 * and objects untouched.
 */
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

namespace Ralmetro.RprtNET
{
	/// <summary>
	/// 帳票要素（DrawItem, CharInfo, TblCell, TblLine）の保存・読込・コピー・検索のテスト
	/// </summary>
	public class ElementTests
	{
		static CharInfo Char(char c)
		{
			CharInfo cinfo = new CharInfo();
			cinfo.C = c;
			cinfo.W = 10.5f;
			cinfo.FontName = "IPAGothic";
			cinfo.SizeInPoints = 12f;
			cinfo.FontStyle = FontStyle.Bold | FontStyle.Italic;
			// Alpha 128 and combined bold and italic flags let the round trip check that colour
			// alpha and combined style flags survive.
			cinfo.FontColor = Color.FromArgb(128, 1, 2, 3);
			return cinfo;
		}

		static DrawItem Table(int rows, int columns)
		{
			DrawItem item = new DrawItem(DrawItemType.Table);
			item.RowCount = rows;
			item.ColumnCount = columns;
			for(int i=0; i<rows*columns; ++i)
			{
				TblCell cell = new TblCell();
				cell.Text = "cell" + i;
				item.Cells.Add(cell);
			}
			// Column widths grow 20, 21, … and row heights 10, 11, …, so a list saved in the wrong
			// order or at the wrong length fails the list comparisons.
			for(int i=0; i<columns; ++i) item.CellWidths.Add(20f + i);
			for(int i=0; i<rows; ++i) item.CellHeights.Add(10f + i);
			return item;
		}

		[Fact]
		public void Version1_SavesAndLoadsEveryElementType()
		{
			DrawItem text = new DrawItem(DrawItemType.TextHori);
			text.CharInfoAry.Add(Char('亜'));
			text.CharInfoAry.Add(Char('b'));
			text.MarginLeft = 1.5f;
			text.EnableBorderLine = true;

			DrawItem field = new DrawItem(DrawItemType.VField);
			field.ObjectName = "氏名";
			field.FontName = "IPAGothic";
			field.FontStyle = FontStyle.Underline;
			// The field's text is set here, but the test expects an empty string after loading, so
			// field text is not part of the Version1 form.
			field.Text = "not saved";
			field.LineSpace = 2f;

			Bitmap bmp = new Bitmap(3, 2);
			bmp.SetPixel(1, 1, Color.Red);
			MemoryStream png = new MemoryStream();
			bmp.Save(png, ImageFormat.Png);
			DrawItem image = new DrawItem(DrawItemType.Image);
			// The image comes from a 3 x 2 PNG with one red pixel, so the loaded copy can be
			// checked by its size and that pixel.
			image.Image = Image.FromStream(png);
			image.SameRatio = false;

			DrawItem table = Table(2, 2);
			table.ObjectName = "表";
			TblCell cell = (TblCell)table.Cells[3];
			cell.RightLine.LineColor = Color.Red;
			cell.SlantLT2RB.NoLine = false;
			cell.CombineBottom = true;

			DrawItem none = new DrawItem(DrawItemType.None);
			none.LeftTop = new PointF(1, 2);
			none.RightBottom = new PointF(3, 4);
			// A plain element with only the right-bottom corner rounded (radius 5), a cross hatch
			// and transparency 7 checks that each of these fields round-trips.
			none.RoundRightBottom = true;
			none.CornerRadius = 5f;
			none.HatchStyle = HatchStyle.Cross;
			none.Transparency = 7;

			DrawItem[] items = { text, field, image, table, none };
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream);
			foreach(DrawItem item in items) item.Write(writer, FileVersion.Version1);
			stream.Position = 0;
			BinaryReader reader = new BinaryReader(stream);
			DrawItem[] read = new DrawItem[items.Length];
			for(int i=0; i<items.Length; ++i)
			{
				read[i] = new DrawItem(DrawItemType.None);
				read[i].Read(reader, FileVersion.Version1);
				Assert.Equal(items[i].ItemType, read[i].ItemType);
			}
			// Once all five elements are read, the stream must be at its end, so no element left
			// bytes behind or read past its own.
			Assert.Equal(stream.Length, stream.Position);

			CharInfo c = (CharInfo)read[0].CharInfoAry[0];
			Assert.Equal(2, read[0].CharInfoAry.Count);
			Assert.Equal('亜', c.C);
			Assert.Equal("IPAGothic", c.FontName);
			Assert.Equal(10.5f, c.W);
			Assert.Equal(FontStyle.Bold | FontStyle.Italic, c.FontStyle);
			Assert.Equal(Color.FromArgb(128, 1, 2, 3).ToArgb(), c.FontColor.ToArgb());
			Assert.Equal('b', ((CharInfo)read[0].CharInfoAry[1]).C);
			Assert.Equal(1.5f, read[0].MarginLeft);
			Assert.True(read[0].EnableBorderLine);

			Assert.Equal("氏名", read[1].ObjectName);
			Assert.Equal("IPAGothic", read[1].FontName);
			Assert.Equal(FontStyle.Underline, read[1].FontStyle);
			Assert.Equal(2f, read[1].LineSpace);
			Assert.Equal(string.Empty, read[1].Text);

			Bitmap readBmp = new Bitmap(read[2].Image);
			Assert.Equal(new Size(3, 2), readBmp.Size);
			Assert.Equal(Color.Red.ToArgb(), readBmp.GetPixel(1, 1).ToArgb());
			Assert.False(read[2].SameRatio);
			// The test never sets the image element's transparency, yet expects it to load as 100.
			Assert.Equal(100, read[2].Transparency);

			Assert.Equal("表", read[3].ObjectName);
			Assert.Equal(2, read[3].RowCount);
			Assert.Equal(4, read[3].Cells.Count);
			TblCell readCell = (TblCell)read[3].Cells[3];
			Assert.Equal("cell3", readCell.Text);
			Assert.Equal(Color.Red.ToArgb(), readCell.RightLine.LineColor.ToArgb());
			Assert.False(readCell.SlantLT2RB.NoLine);
			Assert.True(readCell.SlantLB2RT.NoLine);
			Assert.True(readCell.CombineBottom);
			// Assert.Equal compares the ArrayLists element by element, so both the order and the
			// values of the float lists are checked.
			Assert.Equal(new ArrayList { 20f, 21f }, read[3].CellWidths);
			Assert.Equal(new ArrayList { 10f, 11f }, read[3].CellHeights);

			Assert.Equal(new PointF(3, 4), read[4].RightBottom);
			Assert.True(read[4].RoundRightBottom);
			Assert.Equal(5f, read[4].CornerRadius);
			Assert.Equal(HatchStyle.Cross, read[4].HatchStyle);
			Assert.Equal(7, read[4].Transparency);
		}

		[Fact]
		public void Version2_WritesAndReadsNothing()
		{
			// The three-byte stream gives Version2 something it could read; position 0 afterwards
			// shows nothing was consumed, and the writer's empty stream shows nothing was written.
			MemoryStream stream = new MemoryStream(new byte[] { 1, 2, 3 });
			BinaryWriter writer = new BinaryWriter(new MemoryStream());
			BinaryReader reader = new BinaryReader(stream);
			DrawItem table = Table(1, 1);
			table.Write(writer, FileVersion.Version2);
			Char('a').Write(writer, FileVersion.Version2);
			new TblCell().Write(writer, FileVersion.Version2);
			new TblLine().Write(writer, FileVersion.Version2);
			Assert.Equal(0, writer.BaseStream.Length);

			table.Read(reader, FileVersion.Version2);
			CharInfo c = Char('a');
			c.Read(reader, FileVersion.Version2);
			new TblCell().Read(reader, FileVersion.Version2);
			new TblLine().Read(reader, FileVersion.Version2);
			Assert.Equal(0, stream.Position);
			// The table keeps its type and single cell, and the character keeps 'a', so a Version2
			// Read leaves existing state as it was.
			Assert.Equal(DrawItemType.Table, table.ItemType);
			Assert.Single(table.Cells);
			Assert.Equal('a', c.C);
		}

		[Fact]
		public void Copy_IsDeep()
		{
			DrawItem src = Table(1, 2);
			src.CharInfoAry.Add(Char('a'));
			src.Selected = true;
			src.CharInfoAryIndex = 1;
			src.KeyEffectToTextBoxFrame = true;
			src.Image = new Bitmap(1, 1);

			// The copy carries editing state (selection, character index, key flag) and shares the
			// same Image object, while its character, cell, line and width lists are separate; the
			// edits below must not show in src.
			DrawItem copy = DrawItem.Copy(src);
			Assert.True(copy.Selected);
			Assert.Equal(1, copy.CharInfoAryIndex);
			Assert.True(copy.KeyEffectToTextBoxFrame);
			Assert.Same(src.Image, copy.Image);
			Assert.Equal("cell1", ((TblCell)copy.Cells[1]).Text);

			((CharInfo)copy.CharInfoAry[0]).C = 'z';
			TblCell cell = (TblCell)copy.Cells[1];
			cell.Text = "changed";
			cell.LeftLine.LineColor = Color.Red;
			cell.SlantLB2RT.NoLine = false;
			copy.CellWidths[0] = 99f;

			Assert.Equal('a', ((CharInfo)src.CharInfoAry[0]).C);
			TblCell srcCell = (TblCell)src.Cells[1];
			Assert.Equal("cell1", srcCell.Text);
			// Color.Black is compared as a Color, not by ARGB, so the default left-line colour
			// must equal Color.Black itself.
			Assert.Equal(Color.Black, srcCell.LeftLine.LineColor);
			Assert.True(srcCell.SlantLB2RT.NoLine);
			Assert.Equal(20f, src.CellWidths[0]);
		}

		[Fact]
		public void GetCell_FindsCellByRowAndColumn()
		{
			DrawItem table = Table(2, 3);
			// Cells are row-major, so row 1, column 2 of a 3-column table is index 1 * 3 + 2 = 5,
			// and row 1, column 0 is 3; row 2 lies past the last row, and the test expects
			// ArgumentOutOfRangeException.
			Assert.Equal("cell5", table.GetCell(1, 2).Text);
			Assert.Equal("cell3", table.GetCell(1, 0).Text);
			Assert.Throws<System.ArgumentOutOfRangeException>(() => table.GetCell(2, 0));
		}

		static TblLine Line(Color color, float thickness, bool noLine)
		{
			TblLine line = new TblLine();
			line.LineColor = color;
			line.LineThickness = thickness;
			line.NoLine = noLine;
			return line;
		}

		[Fact]
		public void TblLine_EqualAndGetLikeLine()
		{
			TblLine red = Line(Color.Red, 1f, false);
			// Thickness is compared with a tolerance: 0.0005 apart counts as equal, 0.01 apart
			// does not; when both lines are undrawn (645), colour and thickness are ignored.
			Assert.True(red.Equal(Line(Color.Red, 1.0005f, false)));
			Assert.False(red.Equal(Line(Color.Red, 1.01f, false)));
			Assert.False(red.Equal(Line(Color.Blue, 1f, false)));
			Assert.False(red.Equal(Line(Color.Red, 1f, true)));
			Assert.True(Line(Color.Red, 1f, true).Equal(Line(Color.Blue, 2f, true)));
			MemoryStream stream = new MemoryStream();
			new TblLine().Write(new BinaryWriter(stream), FileVersion.Version1);
			stream.Position = 0;
			TblLine loaded = new TblLine();
			loaded.Read(new BinaryReader(stream), FileVersion.Version1);
			// A default line saved and loaded in Version1 must compare equal to a new default
			// line.
			Assert.True(new TblLine().Equal(loaded));

			TblLine blueSame = Line(Color.Blue, 1f, false);
			TblLine redThick = Line(Color.Red, 2f, false);
			TblLine redSame = Line(Color.Red, 1f, false);
			// The test expects an exact match to win over a same-colour line, and a same-colour
			// line to win over a same-thickness one; for an undrawn line, another undrawn line
			// wins, and when neither candidate suits, the first argument is returned.
			Assert.Same(redThick, red.GetLikeLine(blueSame, redThick));
			Assert.Same(redSame, red.GetLikeLine(redThick, redSame));

			TblLine undrawn = Line(Color.Red, 1f, true);
			TblLine otherUndrawn = Line(Color.Blue, 2f, true);
			Assert.Same(otherUndrawn, undrawn.GetLikeLine(redSame, otherUndrawn));
			TblLine green = Line(Color.Green, 3f, false);
			Assert.Same(blueSame, undrawn.GetLikeLine(blueSame, green));
		}
	}
}
