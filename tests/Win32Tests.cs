/*
 * Tests the text forms and size arithmetic of the Win32 POINT, SIZE and RECT structures and the
 * fixed messages of the four report control exceptions.
 */
using Xunit;

namespace Ralmetro.RprtNET
{
	/// <summary>
	/// Win32API構造体と帳票コントロールの例外のテスト
	/// </summary>
	public class Win32Tests
	{
		[Fact]
		public void PointSizeRect_TextForms()
		{
			Assert.Equal("(1,2)", new POINT(1, 2).ToString());
			Assert.Equal("(120,40)", new SIZE(120, 40).ToString());
			RECT rect = new RECT();
			rect.left = 10;
			rect.top = 20;
			rect.right = 110;
			rect.bottom = 70;
			// Width is right minus left (110 - 10 = 100) and height is bottom minus top (70 - 20 =
			// 50); ToString shows the left-top corner followed by that size.
			Assert.Equal(100, rect.Width());
			Assert.Equal(50, rect.Height());
			Assert.Equal("(10,20)x(100,50)", rect.ToString());
		}

		[Fact]
		public void PrintCtrlExceptions_HaveFixedMessages()
		{
			Assert.Equal("ファイルがオープンされていません。", new PrintCtrlNoOpenException().Message);
			Assert.Equal("帳票デザイナーで作成されたファイルではありません。", new PrintCtrlInvalidFileException().Message);
			Assert.Equal("パスワードが与えられなかったか、一致しません。", new PrintCtrlPasswordException().Message);
			Assert.Equal("互換性のないバージョンの帳票デザイナーで作成されたファイルです。", new PrintCtrlInvalidVersionException().Message);
		}
	}
}
