/*
 * Tests Uty functions that compute rather than draw, from gaiji conversion and escape parsing to
 * IME settings, hit testing, angle snapping, paper sizes, password encoding and float truncation.
 * A gaiji escape is '&', an id letter, six digits and ';'. The tests check escapes both in whole
 * strings and in CharInfo lists built by Chars. The IME test reads back through imm32 what Uty
 * handed to the input context of the zero window handle.
 */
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
		public void Gaiji_CodeGivesFontNameAndCharacter()
		{
			// Code 1 in set 'M' and code 5641 in set 'U' map to the same character but to
			// different font names; the unknown id 'X' gives '\0' and an empty name, and code 0
			// gives null.
			Assert.Equal('亜', Uty.GaijiToSJISUnicode(1, 'M'));
			Assert.Equal("Mojikyo M101", Uty.GetGaijiFontName(1, 'M', "Gaiji"));
			Assert.Equal("Mojikyo M102", Uty.GetGaijiFontName(5641, 'M', "Gaiji"));
			Assert.Equal('亜', Uty.GaijiToSJISUnicode(5641, 'U'));
			Assert.Equal("Gaiji2", Uty.GetGaijiFontName(5641, 'U', "Gaiji"));
			// 奇数区の前半・後半、0x4E区と0x4F区を飛ばした先、SJIS第1バイト0xE0以降
			Assert.Equal('院', Uty.GaijiToSJISUnicode(95, 'M'));
			Assert.Equal('園', Uty.GaijiToSJISUnicode(158, 'M'));
			Assert.Equal('弌', Uty.GaijiToSJISUnicode(2821, 'M'));
			Assert.Equal('漾', Uty.GaijiToSJISUnicode(4231, 'M'));
			Assert.Equal('\0', Uty.GaijiToSJISUnicode(1, 'X'));
			Assert.Equal("", Uty.GetGaijiFontName(1, 'X', "Gaiji"));
			Assert.Null(Uty.GetGaijiFontName(0, 'M', "Gaiji"));
		}

		[Fact]
		public void IsGaijiString_TakesOnlyAWholeEscape()
		{
			char id, code;
			int gaijiCode;
			// Index 1 points at the '&' of "a&M000001;", so the escape is found there, while index
			// 0 at 716 points at 'a' and fails. The digits must be six ASCII digits: 'x',
			// full-width digits or a missing or wrong terminator all fail. The third argument
			// false rejects an 'M' escape (715) but still accepts a 'U' escape (709).
			Assert.True(Uty.IsGaijiString("a&M000001;", 1, true, true, out id, out gaijiCode, out code));
			Assert.Equal('M', id);
			Assert.Equal(1, gaijiCode);
			Assert.Equal('亜', code);
			Assert.True(Uty.IsGaijiString("&U005641;", 0, false, true, out id, out gaijiCode, out code));
			Assert.Equal(5641, gaijiCode);
			Assert.False(Uty.IsGaijiString("&M00000x;", 0, true, true, out id, out gaijiCode, out code));
			Assert.False(Uty.IsGaijiString("&M００００01;", 0, true, true, out id, out gaijiCode, out code));
			Assert.False(Uty.IsGaijiString("&M000001:", 0, true, true, out id, out gaijiCode, out code));
			Assert.False(Uty.IsGaijiString("&M000001", 0, true, true, out id, out gaijiCode, out code));
			Assert.False(Uty.IsGaijiString("&M000001;", 0, false, true, out id, out gaijiCode, out code));
			Assert.False(Uty.IsGaijiString("a&M000001;", 0, true, true, out id, out gaijiCode, out code));
		}

		static ArrayList Chars(string s)
		{
			ArrayList list = new ArrayList();
			foreach(char c in s)
			{
				CharInfo cinfo = new CharInfo();
				cinfo.C = c;
				list.Add(cinfo);
			}
			return list;
		}

		[Fact]
		public void GaijiInCharList_IsFoundAroundTheIndex()
		{
			ArrayList chars = Chars("ab&M000095;cd");
			char id, code;
			// Index 2 is the '&' of "&M000095;", giving code 95; index 1 is 'b' and gives 0.
			Assert.Equal(95, Uty.GetGaijiCode(chars, 2, true, true, out id, out code));
			Assert.Equal('院', code);
			Assert.Equal(0, Uty.GetGaijiCode(chars, 1, true, true, out id, out code));

			int start;
			// The escape spans indices 2 to 10, so both index 6 and index 10 (the ';') lie inside
			// it, and start reports 2.
			Assert.True(Uty.IsExistGaijiStr(chars, 6, true, true, out id, out start));
			Assert.Equal(2, start);
			Assert.Equal('M', id);
			Assert.True(Uty.IsExistGaijiStr(chars, 10, true, true, out id, out start));
			Assert.False(Uty.IsExistGaijiStr(chars, 6, false, true, out id, out start));
			Assert.False(Uty.IsExistGaijiStr(Chars("ab&M0000x5;cd"), 6, true, true, out id, out start));
			Assert.False(Uty.IsExistGaijiStr(Chars("ab&M００００95;cd"), 6, true, true, out id, out start));
			Assert.False(Uty.IsExistGaijiStr(Chars("ab&M000095:cd"), 6, true, true, out id, out start));
		}

		[DllImport("imm32.dll")]
		static extern int ImmGetCompositionWindow(IntPtr hIMC, out COMPOSITIONFORM lpCompForm);

		[DllImport("imm32.dll", ExactSpelling=true)]
		static extern int ImmGetCompositionFontW(IntPtr hIMC, out LOGFONT lplf);

		[Fact]
		public void IME_PositionAndFontAreHandedToTheInputContext()
		{
			// The test expects style 2 in the composition form and the point stored exactly as
			// given.
			Uty.SetIMEPosi(IntPtr.Zero, new Point(10, 20));
			COMPOSITIONFORM form;
			ImmGetCompositionWindow(Win32API.ImmGetContext(IntPtr.Zero), out form);
			Assert.Equal(2u, form.dwStyle);
			Assert.Equal("(10,20)", form.ptCurrentPos.ToString());

			Font font = new Font("IPAGothic", 12f);
			LOGFONT lf;
			// At 96 dpi a 12-point font is 12 * 96 / 72 = 16 pixels, so scale 2 gives lfHeight
			// -32. The vertical flag gives escapement 2700 and an '@' before the face name, which
			// shifts the name one place so index 10 ends it. The second call, at scale 1 and
			// horizontal, expects -16, escapement 0 and the name starting at index 0.
			Uty.UpdateImmFont(IntPtr.Zero, font, new SizeF(96f, 96f), 2f, true);
			ImmGetCompositionFontW(Win32API.ImmGetContext(IntPtr.Zero), out lf);
			Assert.Equal(-32, lf.lfHeight);
			Assert.Equal(2700, lf.lfEscapement);
			Assert.Equal(Win32API.DEFAULT_CHARSET, lf.lfCharSet);
			Assert.Equal('@', (char)lf.lfFaceName0);
			Assert.Equal('I', (char)lf.lfFaceName1);
			Assert.Equal('c', (char)lf.lfFaceName9);
			Assert.Equal(0, lf.lfFaceName10);

			Uty.UpdateImmFont(IntPtr.Zero, font, new SizeF(96f, 96f), 1f, false);
			ImmGetCompositionFontW(Win32API.ImmGetContext(IntPtr.Zero), out lf);
			Assert.Equal(-16, lf.lfHeight);
			Assert.Equal(0, lf.lfEscapement);
			Assert.Equal('I', (char)lf.lfFaceName0);
			Assert.Equal(0, lf.lfFaceName9);
		}

		[Fact]
		public void PtInRectAndLineOverRect_HitTest()
		{
			RectangleF rect = new RectangleF(0, 0, 10, 10);
			Assert.True(Uty.PtInRect(new PointF(5, 5), rect));
			Assert.False(Uty.PtInRect(new PointF(11, 5), rect));

			PointF p1 = new PointF(0, 0);
			// With tolerance 0, horizontal and vertical lines hit a rectangle one unit away but
			// not one three units away; the diagonal hits (50, 51) but misses (50, 60) until the
			// tolerance is 20.
			Assert.True(Uty.LineOverRect(p1, new PointF(100, 0), 0, new RectangleF(50, 1, 1, 1)));
			Assert.False(Uty.LineOverRect(p1, new PointF(100, 0), 0, new RectangleF(50, 3, 1, 1)));
			Assert.True(Uty.LineOverRect(p1, new PointF(0, 100), 0, new RectangleF(1, 50, 1, 1)));
			Assert.False(Uty.LineOverRect(p1, new PointF(0, 100), 0, new RectangleF(3, 50, 1, 1)));
			Assert.True(Uty.LineOverRect(p1, new PointF(100, 100), 0, new RectangleF(50, 51, 1, 1)));
			Assert.False(Uty.LineOverRect(p1, new PointF(100, 100), 0, new RectangleF(50, 60, 1, 1)));
			Assert.True(Uty.LineOverRect(p1, new PointF(100, 100), 20, new RectangleF(50, 60, 1, 1)));
		}

		/// <summary>
		/// Each offset snaps to the nearest horizontal, vertical or diagonal direction, e.g. (10,
		/// 1) becomes (10, 0), (10, 9) becomes (10, 10) and (1, 10) becomes (0, 10); the last case
		/// expects an offset of 0.0005 to come back unchanged.
		/// </summary>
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
			// The unknown value 99 falls back to kind A4 and to size 210 x 297 mm, the same size
			// as User.
			Assert.Equal(PaperKind.A4, Uty.RprtPaperKindToPaperKind((RprtPaperKind)99));
			Assert.Equal(new SizeF(182, 257), Uty.GetPaperSize(RprtPaperKind.B5));
			Assert.Equal(new SizeF(215.9f, 355.6f), Uty.GetPaperSize(RprtPaperKind.Legal));
			Assert.Equal(new SizeF(210, 297), Uty.GetPaperSize(RprtPaperKind.User));
			Assert.Equal(new SizeF(210, 297), Uty.GetPaperSize((RprtPaperKind)99));
		}

		[Fact]
		public void Password_EncodesAndDecodes()
		{
			// Each character is XORed with the key, e.g. 'p' (0x70) ^ 0x5A = 0x2A; decoding with
			// the same key returns the original string, non-ASCII characters included.
			int[] encoded = Uty.EncodePassword("pass語".ToCharArray(), 0x5A);
			Assert.Equal('p' ^ 0x5A, encoded[0]);
			Assert.Equal("pass語", new string(Uty.DecodePassword(encoded, 0x5A)));
		}

		[Fact]
		public void FloatNormalize_TruncatesToFourDecimals()
		{
			// The value is truncated, not rounded: 1.23459 becomes 1.2345, and negative values
			// truncate toward zero.
			Assert.Equal(1.2345f, Uty.FloatNormalize(1.23459f));
			Assert.Equal(-1.2345f, Uty.FloatNormalize(-1.23459f));
		}
	}
}
