/*
 * Tests Uty's measuring, font, drawing and message-box helpers by drawing onto a 200 x 60 white
 * bitmap and checking which pixels are no longer white. The constructor gives each test instance
 * its own bitmap, Graphics and 20-point font, and Inked and InkedColumns read the pixels back.
 * Drawing tests clear the canvas between cases so earlier strokes cannot satisfy later assertions.
 * The message-box test uses a Windows Forms timer that closes each box and reads its caption and
 * text.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Ralmetro.RprtNET
{
	/// <summary>
	/// Utyの計測・フォント・描画・メッセージボックスのテスト（ビットマップに描いて画素を調べる）
	/// </summary>
	public class DrawTests
	{
		Bitmap bmp = new Bitmap(200, 60);
		Graphics g;
		Font font = new Font("IPAGothic", 20f);

		public DrawTests()
		{
			this.g = Graphics.FromImage(this.bmp);
			this.g.Clear(Color.White);
		}

		/// <summary>
		/// A pixel counts as drawn when its ARGB differs from white; coordinates are truncated to
		/// ints, so (30.7, 10.2) reads pixel (30, 10).
		/// </summary>
		bool Inked(float x, float y)
		{
			return this.bmp.GetPixel((int)x, (int)y).ToArgb() != Color.White.ToArgb();
		}

		/// <summary>
		/// 描かれた画素の左端と右端のX座標
		/// </summary>
		int[] InkedColumns()
		{
			// Scans columns left to right; the result stays {-1, -1} when nothing is drawn, and
			// otherwise holds the first and last column that contain a drawn pixel.
			int[] range = { -1, -1 };
			for(int x=0; x<this.bmp.Width; ++x)
				for(int y=0; y<this.bmp.Height; ++y)
					if(Inked(x, y))
					{
						if(range[0] < 0) range[0] = x;
						range[1] = x;
					}
			return range;
		}

		[Fact]
		public void Measure_CharactersAndResolution()
		{
			float zenkaku = Uty.GetCharWidth(this.g, '亜', this.font);
			Assert.True(zenkaku > 20f);
			Assert.True(Uty.GetCharWidth(this.g, 'i', this.font) < zenkaku);
			// The wide-character width is expected to equal the width of the CJK character, and
			// the average width exactly half of it.
			Assert.Equal(zenkaku, Uty.GetZenkakuCharWidth(this.g, this.font));
			Assert.Equal(zenkaku / 2, Uty.GetAveCharWidth(this.g, this.font));
			SizeF size = Uty.GetCharSize(this.g, '亜', this.font);
			Assert.Equal(zenkaku, size.Width);
			Assert.True(size.Height > 20f);

			SizeF vertical = Uty.GetVerticalZenkakuSize(this.g, this.font);
			Assert.Equal(Uty.GetVerticalCharSize(this.g, '亜', this.font), vertical);
			Assert.Equal(vertical.Height, Uty.GetVerticalCharHeight(this.g, '亜', this.font));
			Assert.True(vertical.Height > 20f);

			// At 254 dpi across and 127 dpi down, dots per millimetre are 254 / 25.4 = 10 and 127
			// / 25.4 = 5, checked to four decimals.
			this.bmp.SetResolution(254f, 127f);
			SizeF dpm = Uty.DotPerMM(Graphics.FromImage(this.bmp));
			Assert.Equal(10f, dpm.Width, 4);
			Assert.Equal(5f, dpm.Height, 4);
		}

		[Fact]
		public void Font_IsMadeWithNameSizeAndStyle()
		{
			Font made = Uty.Font("IPAGothic", 9f, FontStyle.Bold);
			Assert.Equal("IPAGothic", made.Name);
			Assert.Equal(9f, made.SizeInPoints);
			Assert.Equal(FontStyle.Bold, made.Style);
		}

		[Fact]
		public void DrawGaijiString_DrawsEscapeAsOneCharacter()
		{
			float zenkaku = Uty.GetZenkakuCharWidth(this.g, this.font);
			RectangleF rect = new RectangleF(0, 0, 200, 60);
			// With escapes enabled, the nine-character escape draws as a single glyph, so the
			// rightmost ink lies within one wide-character width of the 2-pixel start; with
			// escapes disabled at 343, the raw text runs past three widths.
			Uty.DrawGaijiString(this.g, "&M000001;", true, false, "Gaiji", true, this.font, Brushes.Black, rect);
			int[] gaiji = InkedColumns();
			Assert.InRange(gaiji[1], 2, 2 + zenkaku);

			this.g.Clear(Color.White);
			Uty.DrawGaijiString(this.g, "&M000001;", false, false, "Gaiji", true, this.font, Brushes.Black, rect);
			Assert.True(InkedColumns()[1] > 2 + zenkaku * 3);

			this.g.Clear(Color.White);
			// With tab expansion on, the tab pushes 'A' at least four wide-character widths to the
			// right; with it off at 351, 'A' starts within half a width.
			Uty.DrawGaijiString(this.g, "\tA", true, true, "Gaiji", true, this.font, Brushes.Black, rect);
			Assert.True(InkedColumns()[0] >= 2 + zenkaku * 4);

			this.g.Clear(Color.White);
			Uty.DrawGaijiString(this.g, "\tA", true, true, "Gaiji", false, this.font, Brushes.Black, rect);
			Assert.True(InkedColumns()[0] < zenkaku / 2);
		}

		[Fact]
		public void RoundedRectangles_RoundOnlyTheChosenCorners()
		{
			// Only the left-top corner is rounded, with radius 10, so pixel (10, 10) stays white
			// while the other three corners and the top edge midpoint are inked and the interior
			// stays empty; radius 0 at 362 gives a square corner.
			Uty.DrawRoundedRectangle(this.g, Pens.Black, 10, 10, 40, 40, 10, true, false, false, false);
			Assert.False(Inked(10, 10));
			Assert.True(Inked(50, 10) && Inked(50, 50) && Inked(10, 50) && Inked(30, 10));
			Assert.False(Inked(30, 30));
			Uty.DrawRoundedRectangle(this.g, Pens.Black, 110, 10, 40, 40, 0, true, true, true, true);
			Assert.True(Inked(110, 10));

			this.g.Clear(Color.White);
			Uty.FillRoundedRectangle(this.g, Brushes.Black, 10, 10, 40, 40, 10, true, false, false, false);
			Assert.False(Inked(11, 11));
			Assert.True(Inked(48, 11) && Inked(30, 30));
			Uty.FillRoundedRectangle(this.g, Brushes.Black, 110, 10, 40, 40, 0, true, true, true, true);
			Assert.True(Inked(111, 11));

			this.g.Clear(Color.White);
			// Corner radii 10, 0, 10, 0 with the four flags; the test expects (11, 11) and (48,
			// 48) to stay empty, while the other two corners and the centre are filled.
			Uty.FillRoundedRectangle2(this.g, Brushes.Black, 10, 10, 40, 40, 10, 0, 10, 0, true, true, true, false);
			Assert.False(Inked(11, 11) || Inked(48, 48));
			Assert.True(Inked(48, 11) && Inked(11, 48) && Inked(30, 30));
		}

		[Theory]
		[InlineData(CornerType.LeftTop, 225)]
		[InlineData(CornerType.RightTop, 315)]
		[InlineData(CornerType.RightBottom, 45)]
		[InlineData(CornerType.LeftBottom, 135)]
		public void UnsettledLineAndArc_AreDrawn(CornerType corner, double degree)
		{
			// The horizontal line from x 100 to 190 at y 30 must ink its midpoint, but not the
			// point 20 pixels above it.
			Uty.DrawUnsettledLile(this.g, 100, 30, 190, 30);
			Assert.True(Inked(150, 30));
			Assert.False(Inked(150, 10));

			// The test expects ink at radius 20 from (30, 30) at the corner's angle and none at
			// the opposite point; for RightBottom at 45 degrees it checks (44.1, 44.1) inked and
			// (15.9, 15.9) blank.
			Uty.DrawUnsettledArc(this.g, 10, 10, 20, corner);
			double rad = degree * Math.PI / 180;
			Assert.True(Inked((float)(30 + 20 * Math.Cos(rad)), (float)(30 + 20 * Math.Sin(rad))));
			Assert.False(Inked((float)(30 - 20 * Math.Cos(rad)), (float)(30 - 20 * Math.Sin(rad))));
		}

		[Fact]
		public void MessageBoxes_ShowCaptionAndText()
		{
			string caption = null, text = null;
			Timer timer = new Timer();
			timer.Interval = 100;
			// The tick handler closes the first open form and reads the box text from its private
			// field msgbox_text through reflection, so the test depends on that field name.
			timer.Tick += delegate
			{
				foreach(Form form in Application.OpenForms)
				{
					caption = form.Text;
					text = (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
					form.Close();
					break;
				}
			};
			timer.Start();
			Action<string>[] boxes = { Uty.ErrMessageBox, Uty.WarningMessageBox, Uty.InformationMessageBox };
			foreach(Action<string> box in boxes)
			{
				box(box.Method.Name);
				Assert.Equal("帳票デザイナー", caption);
				Assert.Equal(box.Method.Name, text);
				// Clearing both values makes each box's assertions depend only on what its own
				// tick recorded.
				caption = text = null;
			}
			timer.Stop();
		}
	}
}
