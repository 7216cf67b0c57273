using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using Xunit;

namespace Ralmetro.RprtNET
{
	/// <summary>
	/// Utyの外字・IME・図形計算・用紙・パスワードなど描画しない機能のテスト
	/// </summary>
	public class UtyTests
	{
		[Fact]
		public void PtInRectAndLineOverRect_HitTest()
		{
			RectangleF rect = new RectangleF(0, 0, 10, 10);
			Assert.True(Uty.PtInRect(new PointF(5, 5), rect));
			Assert.False(Uty.PtInRect(new PointF(11, 5), rect));

			PointF p1 = new PointF(0, 0);
			Assert.True(Uty.LineOverRect(p1, new PointF(100, 0), 0, new RectangleF(50, 1, 1, 1)));
			Assert.False(Uty.LineOverRect(p1, new PointF(100, 0), 0, new RectangleF(50, 3, 1, 1)));
			Assert.True(Uty.LineOverRect(p1, new PointF(0, 100), 0, new RectangleF(1, 50, 1, 1)));
			Assert.False(Uty.LineOverRect(p1, new PointF(0, 100), 0, new RectangleF(3, 50, 1, 1)));
			Assert.True(Uty.LineOverRect(p1, new PointF(100, 100), 0, new RectangleF(50, 51, 1, 1)));
			Assert.False(Uty.LineOverRect(p1, new PointF(100, 100), 0, new RectangleF(50, 60, 1, 1)));
			Assert.True(Uty.LineOverRect(p1, new PointF(100, 100), 20, new RectangleF(50, 60, 1, 1)));
		}

		[Theory]
		[InlineData(10, 1, 10, 0)]
		[InlineData(10, 9, 10, 10)]
		[InlineData(1, 10, 0, 10)]
		[InlineData(-10, 9, -10, 10)]
		[InlineData(-10, 1, -10, 0)]
		[InlineData(-10, -9, -10, -10)]
		[InlineData(-1, -10, 0, -10)]
		[InlineData(10, -9, 10, -10)]
		[InlineData(10, 0.0005f, 10, 0.0005f)]
		public void GetCrossWaysPoint_SnapsTo45Degrees(float x, float y, float snappedX, float snappedY)
		{
			PointF sta = new PointF(100, 200);
			PointF p = Uty.GetCrossWaysPoint(sta, new PointF(sta.X + x, sta.Y + y));
			Assert.Equal(new PointF(sta.X + snappedX, sta.Y + snappedY), p);
		}

		[Fact]
		public void PaperKind_MapsToWindowsKindAndSize()
		{
			Assert.Equal(PaperKind.JapanesePostcard, Uty.RprtPaperKindToPaperKind(RprtPaperKind.JapanesePostcard));
			Assert.Equal(PaperKind.Custom, Uty.RprtPaperKindToPaperKind(RprtPaperKind.User));
			Assert.Equal(PaperKind.A4, Uty.RprtPaperKindToPaperKind((RprtPaperKind)99));
			Assert.Equal(new SizeF(182, 257), Uty.GetPaperSize(RprtPaperKind.B5));
			Assert.Equal(new SizeF(215.9f, 355.6f), Uty.GetPaperSize(RprtPaperKind.Legal));
			Assert.Equal(new SizeF(210, 297), Uty.GetPaperSize(RprtPaperKind.User));
			Assert.Equal(new SizeF(210, 297), Uty.GetPaperSize((RprtPaperKind)99));
		}

		[Fact]
		public void Password_EncodesAndDecodes()
		{
			int[] encoded = Uty.EncodePassword("pass語".ToCharArray(), 0x5A);
			Assert.Equal('p' ^ 0x5A, encoded[0]);
			Assert.Equal("pass語", new string(Uty.DecodePassword(encoded, 0x5A)));
		}

		[Fact]
		public void FloatNormalize_TruncatesToFourDecimals()
		{
			Assert.Equal(1.2345f, Uty.FloatNormalize(1.23459f));
			Assert.Equal(-1.2345f, Uty.FloatNormalize(-1.23459f));
		}
	}
}
