/*
 * Collects static helpers for a report designer: parsing and drawing inline external-character
 * escapes, measuring and drawing text and shapes with GDI+, steering the IME window, paper-size
 * lookups and reversible password masking. An escape is nine characters: '&', an ID letter, six
 * digits and ';'. IsGaijiString or GetGaijiCode parse an escape, GaijiToSJISUnicode turns its
 * number into one character through Shift_JIS, and GetGaijiFontName picks the font that holds that
 * glyph. DrawGaijiString ties these together, stepping through a string one glyph at a time and
 * switching fonts for each escape. The other helpers are independent, share only the tolerance
 * constant and keep no state.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace Ralmetro.RprtNET
{
	/// <summary>
	/// Uty のCSharp形式クラス実装ファイル (パフォーマンス調整プログラム名：一般ユーティリティクラス)
	/// 
	/// TARGET OS     = WINDOWS95/98/NT4.0/2000 ?
	/// </summary>
	internal class Uty
	{
		#region 外字機能関連
		/// <summary>
		/// 外字文字数
		/// </summary>
		public const int GaijiCharSize = 9;
		/// <summary>
		/// １文字目：&
		/// </summary>
		public const char GaijiStartChar1 = '&';
		/// <summary>
		/// 外字ID文字：M
		/// </summary>
		public const char GaijiID_Mojikyo = 'M';
		/// <summary>
		/// 外字ID文字：U
		/// </summary>
		public const char GaijiID_UserGaiji = 'U';
		/// <summary>
		/// 最終文字（終了文字）：；
		/// </summary>
		public const char GaijiEndChar = ';';
		/// <summary>
		/// 許容誤差
		/// </summary>
		public const float ToleranceInch100 = 0.001f;

		/// <summary>
		/// 外字コードの解釈結果が該当する外字のフォント名を返す
		/// </summary>
		/// <param name="mojikyoCode">[IN]外字コード</param>
		/// <returns>該当する外字のフォント名</returns>
		private static string GetMojikyoFontName(int mojikyoCode)
		{
			// Six digits allow at most 999999, and zero or negative codes have no block, so null
			// is returned instead of a name.
			if(mojikyoCode < 1 || mojikyoCode > 999999)
			{
				return null;
			}

			string fontName;
			// Codes are grouped in blocks of 5640 starting at 1, so codes 1 to 5640 give block 0
			// and a name ending in 101, and code 5641 gives block 1 and a name ending in 102.
			int num = (mojikyoCode - 1) / 5640;
			num += 101;		// ex) "Mojikyo M102" etc.
			fontName = "Mojikyo M" + num.ToString();

			return fontName;
		}
		/// <summary>
		/// 外字コードの解釈結果が該当する外字のフォント名を返す
		/// </summary>
		/// <param name="gaijiCode">[IN]外字コード</param>
		/// <param name="userGaijiFontNameTop">[IN]ユーザー外字のフォント名頭文字</param>
		/// <returns>該当する外字のフォント名</returns>
		private static string GetUserGaijiFontName(int gaijiCode, string userGaijiFontNameTop)
		{
			if(gaijiCode < 1 || gaijiCode > 999999)
			{
				return null;
			}

			string fontName;
			// Uses the same 5640-code blocks as the other font lookup but numbers them from 1, so
			// code 5641 gives the prefix followed by "2".
			int num = (gaijiCode - 1) / 5640;
			num++;		// ex) "userGaiji1" etc.
			fontName = userGaijiFontNameTop + num.ToString();

			return fontName;
		}
		/// <summary>
		/// 外字コードの解釈結果が該当する外字のフォント名を返す
		/// </summary>
		/// <param name="gaijiCode">[IN]外字コード</param>
		/// <param name="gaijiIDChar">[IN]外字ID文字</param>
		/// <param name="userGaijiFontNameTop">[IN]ユーザー外字のフォント名頭文字</param>
		/// <returns>該当する外字のフォント名</returns>
		public static string GetGaijiFontName(int gaijiCode, char gaijiIDChar, string userGaijiFontNameTop)
		{
			// An unknown ID letter yields an empty string, while an out-of-range code yields null
			// from the helpers, so callers can see two different empty results.
			switch(gaijiIDChar)
			{
				case GaijiID_Mojikyo:	// 'M' => 文字鏡フォント
					return GetMojikyoFontName(gaijiCode);
				case GaijiID_UserGaiji:	// 'U' => ユーザー作成(を想定した)フォント
					return GetUserGaijiFontName(gaijiCode, userGaijiFontNameTop);
				default:
					return "";
			}
		}
		/// <summary>
		/// 外字コードからSJIS外字コードに変換しUnicodeを返す
		/// </summary>
		/// <param name="gaijiCode">[IN]外字コード</param>
		/// <param name="gaijiIDChar">[IN]外字ID文字</param>
		/// <returns>SJIS外字コードのUnicode</returns>
		public static char GaijiToSJISUnicode(int gaijiCode, char gaijiIDChar)
		{
			// Only the two known ID letters are converted; anything else returns '\0', which
			// IsGaijiString treats as not found.
			if(gaijiIDChar == GaijiID_Mojikyo || gaijiIDChar == GaijiID_UserGaiji)
			{
				// The offset inside a 5640-code block is laid out as 60 rows of 94 cells. The
				// block number is dropped here and is carried only by the font name, so equal
				// offsets in different blocks give the same character in different fonts.
				int code = (gaijiCode - 1) % 5640;
				// Cells start at 0x21 and rows start at 0x30; for example, code 1 gives offset 0,
				// a low byte of 0x21 and a high byte of 0x30.
				int low = code % 94 + 0x21;
				int high = code / 94 + 0x30;
				// Rows past 0x4d skip two row values, so the last offset row, 59, lands on 0x6D
				// instead of 0x6B.
				if (high > 0x4d)
				{
					high += 2;
				}
				int codeJIS = (high << 8) | low;
				int sjisHigh = codeJIS >> 8;
				int sjisLow = codeJIS & 0xFF;
				// Turns the JIS pair into Shift_JIS bytes. Odd rows put the trail byte in the
				// lower range, one step higher from 0x60 so that it passes over 0x7F, and even
				// rows use the upper range.
				if ((sjisHigh & 1) != 0)
				{
					if (sjisLow < 0x60)
					{
						sjisLow += 0x1f;
					}
					else
					{
						sjisLow += 0x20;
					}
				}
				else
				{
					sjisLow += 0x7e;
				}
				// The lead byte halves the row, with different offsets below 0x5f and from 0x5f
				// up. Tracing code 1: JIS 0x3021 is an even row, so the trail is 0x21+0x7e = 0x9F
				// and the lead is (0x30+225)>>1 = 0x88, giving the bytes 0x88 0x9F.
				if (sjisHigh < 0x5f)
				{
					sjisHigh = (sjisHigh + 225) >> 1;
				}
				else
				{
					sjisHigh = (sjisHigh + 0x161) >> 1;
				}
				byte[] mbStr = new byte[2];
				mbStr[0] = (byte)sjisHigh;
				mbStr[1] = (byte)sjisLow;
				ushort wideStr;
				// Code page 932 decodes the two bytes into one UTF-16 unit; a zero return from the
				// conversion means failure, and the result then falls back to '\0'.
				if( Win32API.MultiByteToWideChar( 932, 8, ref mbStr[0], mbStr.Length, out wideStr, 1 ) == 0 )
				{
					wideStr = 0;
				}
				return (char)wideStr;
			}
			return '\0';
		}

		/// <summary>
		/// 文字の配列から外字文字列を頭から順に検索しコードを返す
		/// </summary>
		/// <param name="chars">[IN/OUT]サーチ対象の文字の配列</param>
		/// <param name="staIndex">[IN]開始位置</param>
		/// <param name="enableMojikyo">[IN]文字鏡を検索するかどうか(true:検索する false:検索しない)</param>
		/// <param name="enableUserGaiji">[IN]ユーザー文字を検索するかどうか(true:検索する false:検索しない)</param>
		/// <param name="gaijiIDChar">[OUT]見つかった外字文字(文字鏡 or ユーザー)</param>
		/// <param name="code">[OUT]見つかった外字の文字コード</param>
		/// <returns>0:見つかった整数値 0:見つからなかった</returns>
		public static int GetGaijiCode(ArrayList chars, int staIndex, bool enableMojikyo, bool enableUserGaiji, out char gaijiIDChar, out char code)
		{
			// Outputs start empty, so every early exit leaves code and gaijiIDChar at '\0' and the
			// result at 0.
			code = '\0';

			// サーチ結果用
			int ret = 0;

			gaijiIDChar = '\0';
			int len = chars.Count;

			// 数値を文字列化したもの
			System.Text.StringBuilder strNum = new System.Text.StringBuilder();

			// Reads at most nine items from staIndex and stops at the end of the list, so a
			// cut-off escape returns 0.
			for(int i=staIndex;i<=staIndex+GaijiCharSize-1;i++)
			{
				if(i >= len)
				{
					break;
				}

				CharInfo ch = (CharInfo)chars[i];
				char c = ch.C;

				// 一文字目
				if(i == staIndex)
				{
					// Without '&' at the start there is no escape here, and the loop ends before
					// anything is collected.
					if(c != GaijiStartChar1)
					{
						break;
					}
				}
				// 二文字目：外字ID文字
				else if(i == staIndex + 1)
				{
					// A disabled or unknown ID letter leaves gaijiIDChar at '\0'. Scanning still
					// goes on, so a number can still be parsed, but it converts to '\0'.
					if(enableMojikyo && c == GaijiID_Mojikyo)
					{
						gaijiIDChar = c;
					}
					else if(enableUserGaiji && c == GaijiID_UserGaiji)
					{
						gaijiIDChar = c;
					}
				}
				// 最終文字：終了文字;
				else if(i == staIndex + GaijiCharSize - 1)
				{
					// The collected characters count only when ';' sits exactly at the ninth
					// position; otherwise the method returns 0.
					if(c == GaijiEndChar)
					{
						// 解釈コード整数値＝数値を文字列化した外字文字列を整数値に変換
						ret = Int32.Parse(strNum.ToString());
						// 文字で返すからSJIS外字整数値をSJIS外字Unicodeに変換して返す
						code = Uty.GaijiToSJISUnicode(ret, gaijiIDChar);
					}
				}
				// 上記以外は文字を数値化して文字列の後ろに追加
				else
				{
					// Positions 2 through 7 are appended as they stand and are parsed only once
					// the ';' has been seen.
					strNum.Append(c);
				}
			}

			// Returns the parsed number, for example 5641 for "&M005641;", while the converted
			// character comes back through code.
			return ret;
		}

		/// <summary>
		/// 文字の配列を文字の頭から順に全てサーチし、
		/// 外字の文字列があるかどうかを判定する
		/// </summary>
		/// <param name="charInfoAry">[IN/OUT]文字情報配列</param>
		/// <param name="chkStartIndex">[IN]調査文字オフセット</param>
		/// <param name="enableMojikyo">[IN]文字鏡を検索するかどうか(true:検索する false:検索しない)</param>
		/// <param name="enableUserGaiji">[IN]ユーザー文字を検索するかどうか(true:検索する false:検索しない)</param>
		/// <param name="gaijiIDChar">[OUT]見つかった外字文字(文字鏡 or ユーザー)</param>
		/// <param name="mjkStartIndex">[OUT]見つかった外字文字の先頭オフセット</param>
		/// <returns>true: 外字があった false:外字がなかった</returns>
		public static bool IsExistGaijiStr(ArrayList charInfoAry, int chkStartIndex, bool enableMojikyo, bool enableUserGaiji, out char gaijiIDChar, out int mjkStartIndex)
		{
			// Looks for an escape that covers chkStartIndex by scanning a window that begins eight
			// places before it. The variable detect counts how many escape characters have matched
			// so far, acting as a small state machine.
			gaijiIDChar = '\0';
			mjkStartIndex = 0;

			bool ret = false;
			int len = charInfoAry.Count;

			int detect = 0;
			bool detectErr = false;

			// The window starts 8 before chkStartIndex so that an escape ending at chkStartIndex
			// is still seen. Negative positions are skipped and the end of the list stops the
			// scan; for example, chkStartIndex 10 scans indices 2 through 17.
			for(
				int chrCur = chkStartIndex-GaijiCharSize+1;
				chrCur < chkStartIndex+GaijiCharSize-1;
				chrCur ++)
			{
				if(chrCur < 0)
				{
					continue;
				}

				if(chrCur >= len)
				{
					break;
				}

				// Once state 8 has judged a terminator, the scan ends whether or not it matched,
				// so only the first complete candidate is tested.
				if(detectErr == true)
				{
					break;
				}

				CharInfo ch = (CharInfo)charInfoAry[chrCur];
				char c = ch.C;

				switch(detect)
				{
					// 初期値
					case 0:
					{
						// State 0 passes over characters until a '&', and that index is kept as
						// the possible start.
						if(c != GaijiStartChar1)
						{
							continue;
						}
						else
						{
							detect = 1;
							mjkStartIndex = chrCur;
						}
					}
					break;
					// 外字ID文字
					case 1:
					{
						// State 1 accepts only an enabled ID letter; any other character drops
						// back to state 0, and scanning resumes at the next position.
						if(enableMojikyo && c == GaijiID_Mojikyo)
						{
							detect = 2;
							gaijiIDChar = c;
						}
						else if(enableUserGaiji && c == GaijiID_UserGaiji)
						{
							detect = 2;
							gaijiIDChar = c;
						}
						else
						{
							detect = 0;
						}
					}
					break;
					case 2:
					case 3:
					case 4:
					case 5:
					case 6:
					case 7:
					{
						// States 2 through 7 each need one digit, six in all, and a non-digit
						// resets to state 0.
						if(c >= '0' && c <= '9')
						{
							detect++;
						}
						else
						{
							detect = 0;
						}
					}
					break;
					// 最終文字
					case 8:
					{
						// State 8 checks the ninth character. A ';' makes the result true, and
						// either way detectErr ends the loop on the next pass.
						if(c == GaijiEndChar)
						{
							ret = true;
							detect = 9;
							detectErr = true;
						}
						else
						{
							detect = 9;
							detectErr = true;
						}
					}
					break;
				}
			}

			// mjkStartIndex and gaijiIDChar describe the last candidate seen and are meaningful
			// only when true is returned.
			return ret;
		}
		/// <summary>
		/// 検索対象の文字の配列の、先頭位置から外字文字列を見つけたら
		/// その外字の変換可能な文字コードを返す
		/// </summary>
		/// <param name="str">[IN]検索対象の文字の配列</param>
		/// <param name="staIndex">[IN]検索スタート位置</param>
		/// <param name="enableMojikyo">[IN]文字鏡を検索するかどうか(true:検索する false:検索しない)</param>
		/// <param name="enableUserGaiji">[IN]ユーザー文字を検索するかどうか(true:検索する false:検索しない)</param>
		/// <param name="gaijiIDChar">[OUT]見つかった外字文字(文字鏡 or ユーザー)</param>
		/// <param name="gaijiCode">[OUT]見つかった外字の文字コード</param>
		/// <param name="code">[OUT]見つかった外字の変換可能な文字コード</param>
		/// <returns>true:見つかった false:見つからなかった</returns>
		public static bool IsGaijiString(string str, int staIndex, bool enableMojikyo, bool enableUserGaiji, out char gaijiIDChar, out int gaijiCode, out char code)
		{
			// A stricter form of GetGaijiCode that works on a string. The ID letter must be
			// enabled, all six middle characters must be digits, and success also needs a non-zero
			// converted character.
			bool ret = false;

			code = '\0';
			gaijiCode = 0;
			gaijiIDChar = '\0';
			int len = str.Length;

			// 数値を文字列化したもの
			System.Text.StringBuilder strNum = new System.Text.StringBuilder();

			for(int i=staIndex;i<=staIndex+GaijiCharSize-1;i++)
			{
				if(i >= len)
				{
					break;
				}

				char c = str[i];

				// 一文字目
				if(i == staIndex)
				{
					if(c != GaijiStartChar1)
					{
						break;
					}
				}
				// 二文字目：外字ID文字
				else if(i == staIndex + 1)
				{
					// Unlike GetGaijiCode, an unknown or disabled ID letter ends the scan at once.
					if(enableMojikyo && c == GaijiID_Mojikyo)
					{
						gaijiIDChar = c;
					}
					else if(enableUserGaiji && c == GaijiID_UserGaiji)
					{
						gaijiIDChar = c;
					}
					else
					{
						break;
					}
				}
				// 最終文字：終了文字;
				else if(i == staIndex + GaijiCharSize - 1)
				{
					// For example, "&U000095;" with user characters enabled parses 95 and converts
					// it. gaijiCode keeps 95 so that the caller can still pick the font block from
					// it.
					if(c == GaijiEndChar)
					{
						// 解釈コード整数値＝数値を文字列化した外字文字列を整数値に変換
						gaijiCode = Int32.Parse(strNum.ToString());
						// 文字で返すからSJIS外字整数値をSJIS外字Unicodeに変換して返す
						code = Uty.GaijiToSJISUnicode(gaijiCode, gaijiIDChar);
						// A zero character, from an unknown ID or a failed code-page conversion,
						// leaves the result false even though gaijiCode has been filled.
						if(code != '\0')
						{
							ret = true;
						}
					}
				}
				// 上記以外は文字を数値化して文字列の後ろに追加
				else
				{
					// The digit check guarantees that Int32.Parse receives six digits, so the
					// parsed value lies between 0 and 999999.
					if(c >= '0' && c <= '9')
					{
						strNum.Append(c);
					}
					else
					{
						break;
					}
				}
			}

			return ret;
		}
		#endregion

		#region ユーティリティ
		/// <summary>
		/// 引数で渡された文字の出力時の幅を getter によって返す（小数のまま）
		/// </summary>
		/// <param name="g">[IN]描画先のGraphicsオブジェクト</param>
		/// <param name="c">[IN]幅の算出の対象となる文字</param>
		/// <param name="font">[IN]描画に使うフォントオブジェクト</param>
		/// <returns>getter SizeFオブジェクト（描画時の文字の幅=幅、描画時の文字の高さ=高さ）</returns>
		public static float GetCharWidth(Graphics g, char c, Font font)
		{
			// The single character is turned into a one-character string because MeasureString
			// measures strings.
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append(c);
			// WndPaintで普通の文字として描くと余白があるので文字以外の余白をなくす StringFormat.GenericTypographic では余白がなくならない。
			StringFormat strFormat = StringFormat.GenericTypographic;
			// Assigning FormatFlags replaces the typographic format's flags. MeasureTrailingSpaces
			// makes a space measure its own advance instead of nearly zero, which matters when
			// DrawGaijiString adds widths together.
			strFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
			SizeF size;
			// Measures from the origin with no layout limit, so the width is neither wrapped nor
			// clipped.
			size = g.MeasureString(sb.ToString(), font, Point.Empty, strFormat);
			return size.Width;
		}

		/// <summary>
		/// 引数で渡された文字の出力時の幅と高さを getter によって返す（小数のまま）
		/// </summary>
		/// <param name="g">[IN]描画先のGraphicsオブジェクト</param>
		/// <param name="c">[IN]幅と高さの算出の対象となる文字</param>
		/// <param name="font">[IN]描画に使うフォントオブジェクト</param>
		/// <returns>getter SizeFオブジェクト（描画時の文字の幅=幅、描画時の文字の高さ=高さ）</returns>
		public static SizeF GetCharSize(Graphics g, char c, Font font)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append(c);
			// WndPaintで普通の文字として描くと余白があるので文字以外の余白をなくす StringFormat.GenericTypographic では余白がなくならない。
			StringFormat strFormat = StringFormat.GenericTypographic;
			strFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
			SizeF size;
			// Same measurement as GetCharWidth, but it keeps the height as well.
			size = g.MeasureString(sb.ToString(), font, Point.Empty, strFormat);
			return size;
		}

		/// <summary>
		/// 引数で渡された文字を縦描するときの、文字の高さを求める
		/// </summary>
		/// <param name="g">[IN]描画先のGraphicsオブジェクト</param>
		/// <param name="c">[IN]幅と高さの算出の対象となる文字</param>
		/// <param name="font">[IN]描画に使うフォントオブジェクト</param>
		/// <returns>描画時の文字の高さ</returns>
		public static float GetVerticalCharHeight(Graphics g, char c, Font font)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append(c);
			// WndPaintで普通の文字として描くと余白があるので文字以外の余白をなくす StringFormat.GenericTypographic では余白がなくならない。
			StringFormat strFormat = StringFormat.GenericTypographic;
			// DirectionVertical lays the text out from top to bottom, so Height is the advance
			// along the column.
			strFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.DirectionVertical;
			SizeF size;
			size = g.MeasureString(sb.ToString(), font, Point.Empty, strFormat);
			return size.Height;
		}

		/// <summary>
		/// 縦描きのフォントで出力したときの、指定文字の描画サイズを計る
		/// </summary>
		/// <param name="g">[IN]描画先のGraphicsオブジェクト</param>
		/// <param name="c">[IN]文字幅取得の対象の文字</param>
		/// <param name="font">[IN]描画に使うフォントオブジェクト</param>
		/// <returns>SizeFオブジェクト（描画時の文字の幅=幅、描画時の文字の高さ=高さ）</returns>
		public static SizeF GetVerticalCharSize(Graphics g, char c, Font font)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append(c);
			// WndPaintで普通の文字として描くと余白があるので文字以外の余白をなくす StringFormat.GenericTypographic では余白がなくならない。
			StringFormat strFormat = StringFormat.GenericTypographic;
			// Same vertical measurement, but it returns both axes; GetVerticalZenkakuSize calls it
			// with a full-width ideograph.
			strFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.DirectionVertical;
			SizeF size;
			size = g.MeasureString(sb.ToString(), font, Point.Empty, strFormat);
			return size;
		}

		/// <summary>
		/// 縦描きのフォントを全角１文字分のサイズで描画するとき、描画サイズがどうなるかを返す
		/// </summary>
		/// <param name="g">[IN]描画先のGraphicsオブジェクト</param>
		/// <param name="font">[IN]描画に使うフォントオブジェクト</param>
		/// <returns>SizeFオブジェクト（描画時の全角文字の幅=幅、描画時の全角文字の高さ=高さ）</returns>
		public static SizeF GetVerticalZenkakuSize(Graphics g, Font font)
		{
			// Measures one full-width kanji to get the size of a full-width cell in the vertical
			// layout.
			return GetVerticalCharSize(g, '亜', font);
		}

		/// <summary>
		/// IME入力ウィンドウの座標を設定する
		/// </summary>
		/// <param name="hWnd">[IN]コントロールのハンドル（m_hWnd）</param>
		/// <param name="posi">[IN]IME入力ウィンドウ座標（コントロール上の座標）</param>
		public static void SetIMEPosi( IntPtr hWnd, Point posi )
		{
			IntPtr hIMC;
			// The input context obtained here is released at the end of the method; every
			// ImmGetContext needs its matching ImmReleaseContext.
			hIMC = Win32API.ImmGetContext( hWnd );

			COMPOSITIONFORM cForm;
			cForm = new COMPOSITIONFORM();
			cForm.dwStyle = 2;		// CFS_POINT
			cForm.ptCurrentPos.x = posi.X;
			cForm.ptCurrentPos.y = posi.Y;
			// The area rectangle is zeroed because the point style uses only ptCurrentPos, which
			// is given in the control's client coordinates.
			cForm.rcArea.left = 0;
			cForm.rcArea.top = 0;
			cForm.rcArea.right = 0;
			cForm.rcArea.bottom = 0;

			Win32API.ImmSetCompositionWindow( hIMC, ref cForm );

			Win32API.ImmReleaseContext( hWnd, hIMC );

		}

		/// <summary>
		/// IME入力時のフォントを設定する
		/// </summary>
		/// <param name="hWnd">[IN]コントロールのハンドル（m_hWnd）</param>
		/// <param name="font">[IN]設定フォント</param>
		/// <param name="dotPerInch">[IN]横縦86ドット／inch</param>
		/// <param name="zoom">[IN]倍率</param>
		/// <param name="bVertical">[IN]縦書きフラグ（true：縦書き、false：横書き）</param>
		public static void UpdateImmFont( IntPtr hWnd, Font font, SizeF dotPerInch, float zoom, bool bVertical )
		{
			IntPtr hIMC;
			hIMC = Win32API.ImmGetContext( hWnd );

			LOGFONT lFont;
			// A negative LOGFONT height asks GDI to match the character height instead of the cell
			// height. For example, 96 dots per inch, a 12-point font and zoom 1 give 96*12/72 =
			// 16, so lfHeight is -16.
			lFont.lfHeight = -(int)(dotPerInch.Height * font.SizeInPoints / 72f * zoom);
			// A width of 0 lets GDI choose the width from the height.
			lFont.lfWidth = 0;
			// Vertical input turns the baseline by 2700 tenths of a degree and goes with the '@'
			// face name set below.
			if( bVertical )
			{
				lFont.lfEscapement = 2700;		// 270度
			}
			else
			{
				lFont.lfEscapement = Win32API.FW_DONTCARE;
			}
			// FW_DONTCARE, which is 0 in the Windows headers, also serves as zero for the angle
			// fields, and a weight of 0 lets GDI choose the weight.
			lFont.lfOrientation = Win32API.FW_DONTCARE;
			lFont.lfWeight = Win32API.FW_DONTCARE;
			lFont.lfItalic = Win32API.FALSE;
			lFont.lfUnderline = Win32API.FALSE;
			lFont.lfStrikeOut = Win32API.FALSE;
			lFont.lfCharSet = Win32API.DEFAULT_CHARSET;
			lFont.lfOutPrecision = Win32API.OUT_DEFAULT_PRECIS;
			lFont.lfClipPrecision = Win32API.CLIP_DEFAULT_PRECIS;
			lFont.lfQuality = Win32API.DEFAULT_QUALITY;
			lFont.lfPitchAndFamily = Win32API.DEFAULT_PITCH|Win32API.FF_DONTCARE;

			string fName = font.Name;
			if( bVertical )
			{
				// Prefixing '@' asks Windows for the vertical-writing form of the same face,
				// rotated to match the escapement.
				fName = "@" + fName;
			}
			int len = fName.Length;

			// The face name fills a fixed field of 32 chars one char at a time, and unused slots
			// get 0.
			if(len > 0)		lFont.lfFaceName0 = fName[0] ;
			else			lFont.lfFaceName0 = 0;
			if(len > 1)		lFont.lfFaceName1 = fName[1];
			else			lFont.lfFaceName1 = 0;
			if(len > 2)		lFont.lfFaceName2 = fName[2];
			else			lFont.lfFaceName2 = 0;
			if(len > 3)		lFont.lfFaceName3 = fName[3];
			else			lFont.lfFaceName3 = 0;
			if(len > 4)		lFont.lfFaceName4 = fName[4];
			else			lFont.lfFaceName4 = 0;
			if(len > 5)		lFont.lfFaceName5 = fName[5];
			else			lFont.lfFaceName5 = 0;
			if(len > 6)		lFont.lfFaceName6 = fName[6];
			else			lFont.lfFaceName6 = 0;
			if(len > 7)		lFont.lfFaceName7 = fName[7];
			else			lFont.lfFaceName7 = 0;
			if(len > 8)		lFont.lfFaceName8 = fName[8];
			else			lFont.lfFaceName8 = 0;
			if(len > 9)		lFont.lfFaceName9 = fName[9];
			else			lFont.lfFaceName9 = 0;
			if(len > 10)	lFont.lfFaceName10 = fName[10];
			else			lFont.lfFaceName10 = 0;
			if(len > 11)	lFont.lfFaceName11 = fName[11];
			else			lFont.lfFaceName11 = 0;
			if(len > 12)	lFont.lfFaceName12 = fName[12];
			else			lFont.lfFaceName12 = 0;
			if(len > 13)	lFont.lfFaceName13 = fName[13];
			else			lFont.lfFaceName13 = 0;
			if(len > 14)	lFont.lfFaceName14 = fName[14];
			else			lFont.lfFaceName14 = 0;
			if(len > 15)	lFont.lfFaceName15 = fName[15];
			else			lFont.lfFaceName15 = 0;
			if(len > 16)	lFont.lfFaceName16 = fName[16];
			else			lFont.lfFaceName16 = 0;
			if(len > 17)	lFont.lfFaceName17 = fName[17];
			else			lFont.lfFaceName17 = 0;
			if(len > 18)	lFont.lfFaceName18 = fName[18];
			else			lFont.lfFaceName18 = 0;
			if(len > 19)	lFont.lfFaceName19 = fName[19];
			else			lFont.lfFaceName19 = 0;
			if(len > 20)	lFont.lfFaceName20 = fName[20];
			else			lFont.lfFaceName20 = 0;
			if(len > 21)	lFont.lfFaceName21 = fName[21];
			else			lFont.lfFaceName21 = 0;
			if(len > 22)	lFont.lfFaceName22 = fName[22];
			else			lFont.lfFaceName22 = 0;
			if(len > 23)	lFont.lfFaceName23 = fName[23];
			else			lFont.lfFaceName23 = 0;
			if(len > 24)	lFont.lfFaceName24 = fName[24];
			else			lFont.lfFaceName24 = 0;
			if(len > 25)	lFont.lfFaceName25 = fName[25];
			else			lFont.lfFaceName25 = 0;
			if(len > 26)	lFont.lfFaceName26 = fName[26];
			else			lFont.lfFaceName26 = 0;
			if(len > 27)	lFont.lfFaceName27 = fName[27];
			else			lFont.lfFaceName27 = 0;
			if(len > 28)	lFont.lfFaceName28 = fName[28];
			else			lFont.lfFaceName28 = 0;
			if(len > 29)	lFont.lfFaceName29 = fName[29];
			else			lFont.lfFaceName29 = 0;
			if(len > 30)	lFont.lfFaceName30 = fName[30];
			else			lFont.lfFaceName30 = 0;
			// The 32nd slot is always 0, so at most 31 chars are kept; longer names, counting the
			// '@', are cut to 31.
			lFont.lfFaceName31 = 0;

			// The wide-char call is used because the face-name fields hold UTF-16 chars.
			Win32API.ImmSetCompositionFontW( hIMC, ref lFont );

			Win32API.ImmReleaseContext( hWnd, hIMC );
		}

		/// <summary>
		/// フォントのある文字1文字分の幅をサイズのgetterによって返す
		/// 
		/// この処理では全角の半分の値を getter として返す。
		/// その全角の半分の値（「亜」を描いたとき出力される幅の半分）
		/// （全角文字のサイズ出力のヘルプメソッドであるAPIを使った）
		/// </summary>
		/// <param name="g">[IN]描画に使う Graphics オブジェクト</param>
		/// <param name="font">[IN]描画に使うフォントオブジェクト</param>
		/// <returns>getter 文字1文字分の幅（全角の半分）</returns>
		public static float GetAveCharWidth(Graphics g, Font font)
		{
			// Half of a full-width cell; for example, a '亜' that measures 20 units gives 10.
			return GetZenkakuCharWidth(g, font)/2;
		}

		/// <summary>
		/// フォントのある文字1文字分の描画幅をサイズのgetterによって返す（ポイント座標なので72分の1インチ）
		/// 
		/// この処理では全角の値を getter として返す。
		/// 代入漢字して・・ある（「亜」を描いたとき出力される幅）
		/// （全角文字のサイズ出力のヘルプメソッドであるAPIを使った）
		/// </summary>
		/// <param name="g">[IN]描画に使う Graphics オブジェクト</param>
		/// <param name="font">[IN]描画に使うフォントオブジェクト</param>
		/// <returns>getter 文字1文字分の幅（全角）</returns>
		public static float GetZenkakuCharWidth(Graphics g, Font font)
		{
			// Width of one full-width cell in the page units of the Graphics object.
			float w1 = GetCharWidth(g, '亜', font);
			// A font without the kanji measures 0, and then two half-width '0' digits give the
			// cell width, so 6 becomes 12.
			if(w1 == 0)
			{
				w1 = GetCharWidth(g, '0', font);
				w1 = w1*2;
			}

			return w1;
		}


		/// <summary>
		/// PtInRect
		/// 
		/// 与えられた矩形内にポイントが完全に含まれているかどうかをチェックする
		/// ポイントは境界上でも含まれるエリアの内部と見なされる。矩形がほぼ空の場合、ポイントは含まれない。
		/// </summary>
		/// <param name="point">[IN]チェックするポイント</param>
		/// <param name="rect">[IN]包含矩形</param>
		/// <returns>true：指定された矩形にポイントが含まれている，false：その他</returns>
		public static bool PtInRect(PointF point, RectangleF rect)
		{
			bool ret = false;

			// Region.IsVisible does the hit test. The region holds a GDI+ handle, so it is
			// disposed before the method returns.
			Region reg = new Region(rect);
			if(reg.IsVisible(point))
			{
				ret = true;
			}
			reg.Dispose();

			return ret;
		}


		/// <summary>
		/// 2点を結ぶ線分に線分でぶつかっているかどうかを求める
		/// </summary>
		/// <param name="point1">[IN]調べ対象の線分の、1 点目の座標</param>
		/// <param name="point2">[IN]調べ対象の線分の、2 点目の座標</param>
		/// <param name="lineThickness">[IN]線の幅</param>
		/// <param name="rect">[IN]2点を結んだ線</param>
		/// <returns>true:2 点を結ぶ線分に線分でぶつかっている false:ぶつかっていない</returns>
		public static bool LineOverRect(PointF point1, PointF point2, float lineThickness, RectangleF rect)
		{
			// 判定用矩形の座標リスト（point1, point2 を結ぶ矩形)
			PointF[] pointA = new PointF[4];

			// 線の幅の定義
			float lw = lineThickness;
			if(lw < 2)lw = 2;		// 指定がないときは論理幅は 2/100 インチに設定

			// 縦線、横線のとき用
			float x = 0;
			float y = 0;

			// 斜め線のとき用
			double theta;


			// 縦線のとき
			if(point1.X == point2.X)
			{
				// For a vertical line, the band is widened sideways by lw on each side.
				x = lw;
			}
				// 横線のとき
			else if(point1.Y == point2.Y)
			{
				// For a horizontal line, the band is widened up and down by lw.
				y = lw;
			}
				// 斜め線のとき
			else
			{
				// theta uses y1-y2 because screen Y grows downward, which makes (lw sin θ, lw cos
				// θ) perpendicular to the segment. For example, (0,0) to (10,10) gives θ = -45°
				// and an offset of about (-1.41, 1.41) for lw 2.
				theta = System.Math.Atan2(point1.Y - point2.Y, point2.X - point1.X);
				x = (float)(lw * System.Math.Sin(theta));
				y = (float)(lw * System.Math.Cos(theta));
			}

			// point1 から反時計回り
			pointA[0].X = point1.X - x;
			pointA[0].Y = point1.Y - y;
			pointA[1].X = point2.X - x;
			pointA[1].Y = point2.Y - y;
			pointA[2].X = point2.X + x;
			pointA[2].Y = point2.Y + y;
			pointA[3].X = point1.X + x;
			pointA[3].Y = point1.Y + y;

			// The four corners form a band 2*lw wide around the segment; for example, (0,0)-(10,0)
			// with lw 2 becomes (0,-2), (10,-2), (10,2), (0,2).
			GraphicsPath gPath = new GraphicsPath();
			gPath.AddPolygon(pointA);
			Region reg = new Region(gPath);

			bool ret = false;
			// Region.IsVisible(RectangleF) is true when any part of rect overlaps the band, not
			// only when rect lies fully inside it.
			if(reg.IsVisible(rect))
			{
				ret = true;
			}
			// Both GDI+ objects are disposed before the method returns.
			reg.Dispose();
			gPath.Dispose();

			return ret;
		}

		/// <summary>
		/// 遠い側の点を水平垂直斜め45度の近い点に動かすと何点になるかを求める
		/// 返すのは変更された点のほう（点の値を変更するとき、変更されたほうの点）
		/// </summary>
		/// <param name="pointSta">[IN]点1</param>
		/// <param name="pointEnd">[IN]点2（調整移動する点）</param>
		/// <returns>調整座標</returns>
		public static PointF GetCrossWaysPoint(PointF pointSta, PointF pointEnd)
		{
			// 調整できる座標（調整した結果がここに入る）
			double a = pointEnd.X;
			double b = pointEnd.Y;

			// 相対座標
			double c = pointEnd.X - pointSta.X;
			// c and d are pointEnd's position relative to pointSta with Y pointing down, so
			// positive angles point below pointSta.
			double d = pointEnd.Y - pointSta.Y;

			// pointSta と pointEnd が異なるさ１に比べて十分少ない値（0.001インチ）
			double tolerance = ToleranceInch100;

			// 最初の点がある程度ずれているか
			if(System.Math.Abs(c) > tolerance && System.Math.Abs(d) > tolerance)
			{
				// 角度
				double deg = System.Math.Atan2(d, c)*180/System.Math.PI;

				// 水平方向
				if( -22.5 <= deg && deg < 22.5)
				{
					// Sectors are 45° wide, centred on each axis and each diagonal. Within ±22.5°
					// the end keeps its X and takes pointSta's Y; for example, start (0,0) and end
					// (10,2) give 11.3°, and the end becomes (10,0).
					b = pointSta.Y;
				}
				else if( 22.5 <= deg && deg < 67.5)
				{
					// Down-right diagonal: both offsets take the larger of c and d, so (10,8) from
					// (0,0), at 38.7°, becomes (10,10).
					a = pointSta.X + System.Math.Max(c, d);
					b = pointSta.Y + System.Math.Max(c, d);
				}
				else if( 67.5 <= deg && deg < 112.5)
				{
					// Near vertical below pointSta: X is locked to pointSta's X.
					a = pointSta.X;
				}
				else if( 112.5 <= deg && deg < 157.5)
				{
					// Down-left diagonal: c is negative, so -c is compared with d, and the end
					// moves the same distance left and down.
					a = pointSta.X - System.Math.Max(-c, d);
					b = pointSta.Y + System.Math.Max(-c, d);
				}
				else if( 157.5 <= deg || deg < -157.5 )
				{
					// The left horizontal sector covers both ends of the angle range, from 157.5°
					// up to 180° and below -157.5°.
					b = pointSta.Y;
				}
				else if( -157.5 <= deg && deg < -112.5)
				{
					// Up-left diagonal: both offsets are negative, so (-10,-8) becomes (-10,-10).
					a = pointSta.X - System.Math.Max(-c, -d);
					b = pointSta.Y - System.Math.Max(-c, -d);
				}
				else if( -112.5 <= deg && deg < -67.5)
				{
					// Near vertical above pointSta: X is locked to pointSta's X.
					a = pointSta.X;
				}
				else
				{
					// The remaining sector, from -67.5° to -22.5°, is the up-right diagonal.
					a = pointSta.X + System.Math.Max(c, -d);
					b = pointSta.Y - System.Math.Max(c, -d);
				}
			}

			// When either offset is within the tolerance, the end already lies on an axis line and
			// is returned unchanged.
			return new PointF((float)a, (float)b);
		}


		/// <summary>
		/// 角丸四角形を描く（線オンリー）
		/// </summary>
		/// <param name="g">[IN/OUT]Graphicsオブジェクト</param>
		/// <param name="pen">[IN]ペン(for outline)</param>
		/// <param name="x">[IN]外接する四角の左上X座標（ポイント）</param>
		/// <param name="y">[IN]外接する四角の左上Y座標（ポイント）</param>
		/// <param name="width">[IN]角丸四角の全体の幅（ポイント）</param>
		/// <param name="height">[IN]角丸四角の全体の高さ（ポイント）</param>
		/// <param name="r">[IN]角丸の半径（ポイント）</param>
		/// <param name="bLeftTop">[IN]左上を丸にする場合はtrue、丸にしない場合はfalse</param>
		/// <param name="bRightTop">[IN]右上を丸にする場合はtrue、丸にしない場合はfalse</param>
		/// <param name="bRightBottom">[IN]右下を丸にする場合はtrue、丸にしない場合はfalse</param>
		/// <param name="bLeftBottom">[IN]左下を丸にする場合はtrue、丸にしない場合はfalse</param>
		public static void DrawRoundedRectangle(Graphics g, Pen pen, float x, float y, float width, float height, float r, bool bLeftTop, bool bRightTop, bool bRightBottom, bool bLeftBottom)
		{
			// r is a radius, while the rectangle overload expects the size of the corner ellipse,
			// hence the 2r by 2r SizeF; for example, r 5 gives 10x10.
			DrawRoundedRectangle(g, pen, new RectangleF(x, y, width, height), new SizeF(r*2, r*2), bLeftTop, bRightTop, bRightBottom, bLeftBottom);
		}
		/// <summary>
		/// 角丸四角形を描く（線オンリー）
		/// </summary>
		/// <param name="g">[IN/OUT]Graphicsオブジェクト</param>
		/// <param name="pen">[IN]ペン(for outline)</param>
		/// <param name="rect">[IN]外接する四角(ポイント単位のRectangleF)</param>
		/// <param name="size">[IN]角丸の大きさ（ポイント単位のSizeF）</param>
		/// <param name="bLeftTop">[IN]左上を丸にする場合はtrue、丸にしない場合はfalse</param>
		/// <param name="bRightTop">[IN]右上を丸にする場合はtrue、丸にしない場合はfalse</param>
		/// <param name="bRightBottom">[IN]右下を丸にする場合はtrue、丸にしない場合はfalse</param>
		/// <param name="bLeftBottom">[IN]左下を丸にする場合はtrue、丸にしない場合はfalse</param>
		public static void DrawRoundedRectangle(Graphics g, Pen pen, RectangleF rect, SizeF size, bool bLeftTop, bool bRightTop, bool bRightBottom, bool bLeftBottom)
		{
			// 角丸の大きさが０のときは線で描く（矩形を引く）
			if(size.Width < ToleranceInch100 || size.Height < ToleranceInch100)
			{
				// Near-zero corners fall back to a plain rectangle, whatever the corner flags say.
				g.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
				return;
			}

			GraphicsPath gp = new GraphicsPath();

			// 描画範囲
			// width >= ww
			if(rect.Width < size.Width)
			{
				// The corner ellipse is shrunk to fit the rectangle, so opposite arcs can at most
				// meet in the middle; for example, a width of 8 with a 10-wide corner uses 8.
				size.Width = rect.Width;
			}
			// height >= hh
			if(rect.Height < size.Height)
			{
				size.Height = rect.Height;
			}

			// 直線の開始
			float t;
			// left
			if(bLeftTop)
			{
				// Each edge starts and ends half an ellipse in from a rounded corner, and at the
				// corner itself otherwise. For example, left 0, width 100 and size 10 give a top
				// edge from 5 to 95.
				t = rect.Left + (size.Width/2);
			}
			else
			{
				t = rect.Left;
			}
			// 直線の終了
			float e;
			// right
			if(bRightTop)
			{
				e = rect.Right - (size.Width/2);
			}
			else
			{
				e = rect.Right;
			}
			// 直線は引く
			gp.AddLine(t, rect.Top, e, rect.Top);

			// 右上円弧
			if(bRightTop)
			{
				// Arcs use GDI+ angles, measured clockwise from the +X axis on screen, so -90
				// sweeping 90 runs from the top to the right side for this corner. GraphicsPath
				// joins consecutive segments automatically.
				gp.AddArc(rect.Right-size.Width, rect.Top, size.Width, size.Height, -90f, 90f);
			}

			// 直線の開始
			// top
			// top + hh/2
			if(bRightTop)
			{
				t = rect.Top + (size.Height/2);
			}
			else
			{
				t = rect.Top;
			}
			// 直線の終了
			// bottom
			// bottom - hh/2
			if(bRightBottom)
			{
				e = rect.Bottom - (size.Height/2);
			}
			else
			{
				e = rect.Bottom;
			}
			// 直線は引く
			gp.AddLine(rect.Right, t, rect.Right, e);

			// 右下円弧
			if(bRightBottom)
			{
				// The bottom-right arc runs from 0 to 90, from the right side to the bottom.
				gp.AddArc(rect.Right-size.Width, rect.Bottom-size.Height, size.Width, size.Height, 0f, 90f);
			}

			// 直線の開始
			// right
			// right - ww/2
			if(bRightBottom)
			{
				t = rect.Right - (size.Width/2);
			}
			else
			{
				t = rect.Right;
			}
			// 直線の終了
			// left
			// left + ww/2
			if(bLeftBottom)
			{
				e = rect.Left + (size.Width/2);
			}
			else
			{
				e = rect.Left;
			}
			// 直線は引く
			gp.AddLine(t, rect.Bottom, e, rect.Bottom);

			// 左下円弧
			if(bLeftBottom)
			{
				// The bottom-left arc runs from 90 to 180, from the bottom to the left side.
				gp.AddArc(rect.Left, rect.Bottom-size.Height, size.Width, size.Height, 90f, 90f);
			}

			// 直線の開始
			// bottom
			// bottom - hh/2
			if(bLeftBottom)
			{
				t = rect.Bottom - (size.Height/2);
			}
			else
			{
				t = rect.Bottom;
			}
			// 直線の終了
			// top
			// top + hh/2
			if(bLeftTop)
			{
				e = rect.Top + (size.Height/2);
			}
			else
			{
				e = rect.Top;
			}
			// 直線は引く
			gp.AddLine(rect.Left, t, rect.Left, e);

			// 左上円弧
			if(bLeftTop)
			{
				// The top-left arc runs from 180 to 270 and leads back toward the start of the top
				// edge.
				gp.AddArc(rect.Left, rect.Top, size.Width, size.Height, 180f, 90f);
			}

			// CloseFigure makes the outline a closed shape, so DrawPath also draws the final join.
			gp.CloseFigure();

			// Segments were added clockwise from the top edge. The path is disposed after drawing
			// because it holds a GDI+ handle.
			g.DrawPath(pen, gp);
			gp.Dispose();
		}


		/// <summary>
		/// 角丸四角形を塗りつぶす（描画とブラシ指定）
		/// </summary>
		/// <param name="g">[IN/OUT]Graphicsオブジェクト</param>
		/// <param name="brush">[IN]ブラシ(for fill)</param>
		/// <param name="x">[IN]外接する四角の左上X座標（ポイント）</param>
		/// <param name="y">[IN]外接する四角の左上Y座標（ポイント）</param>
		/// <param name="width">[IN]角丸四角の全体の幅（ポイント）</param>
		/// <param name="height">[IN]角丸四角の全体の高さ（ポイント）</param>
		/// <param name="r">[IN]角丸の半径（ポイント）</param>
		/// <param name="bLeftTop">[IN]左上を丸にする場合はtrue、丸にしない場合はfalse</param>
		/// <param name="bRightTop">[IN]右上を丸にする場合はtrue、丸にしない場合はfalse</param>
		/// <param name="bRightBottom">[IN]右下を丸にする場合はtrue、丸にしない場合はfalse</param>
		/// <param name="bLeftBottom">[IN]左下を丸にする場合はtrue、丸にしない場合はfalse</param>
		public static void FillRoundedRectangle(Graphics g, Brush brush, float x, float y, float width, float height, float r, bool bLeftTop, bool bRightTop, bool bRightBottom, bool bLeftBottom)
		{
			// Doubles the radius into a size as the drawing overload does, then fills the shape
			// instead of outlining it.
			FillRoundedRectangle(g, brush, new RectangleF(x, y, width, height), new SizeF(r*2, r*2), bLeftTop, bRightTop, bRightBottom, bLeftBottom);
		}

		/// <summary>
		/// 角丸四角形を塗りつぶす（描画とブラシ指定）
		/// </summary>
		/// <param name="g">[IN/OUT]Graphicsオブジェクト</param>
		/// <param name="brush">[IN]ブラシ(for fill)</param>
		/// <param name="x">[IN]外接する四角の左上X座標（ポイント）</param>
		/// <param name="y">[IN]外接する四角の左上Y座標（ポイント）</param>
		/// <param name="width">[IN]角丸四角の全体の幅（ポイント）</param>
		/// <param name="height">[IN]角丸四角の全体の高さ（ポイント）</param>
		/// <param name="rLeftTop">[IN]左上角丸の半径（ポイント）</param>
		/// <param name="rRightTop">[IN]右上角丸の半径（ポイント）</param>
		/// <param name="rRightBottom">[IN]右下角丸の半径（ポイント）</param>
		/// <param name="rLeftBottom">[IN]左下角丸の半径（ポイント）</param>
		/// <param name="bLeftTop">[IN]左上を丸にする場合はtrue、丸にしない場合はfalse</param>
		/// <param name="bRightTop">[IN]右上を丸にする場合はtrue、丸にしない場合はfalse</param>
		/// <param name="bRightBottom">[IN]右下を丸にする場合はtrue、丸にしない場合はfalse</param>
		/// <param name="bLeftBottom">[IN]左下を丸にする場合はtrue、丸にしない場合はfalse</param>
		public static void FillRoundedRectangle2(Graphics g, Brush brush, float x, float y, float width, float height, float rLeftTop, float rRightTop, float rRightBottom, float rLeftBottom, bool bLeftTop, bool bRightTop, bool bRightBottom, bool bLeftBottom)
		{
			// Each corner gets its own radius, doubled into its own ellipse size.
			FillRoundedRectangle2(g, brush, new RectangleF(x, y, width, height), new SizeF(rLeftTop*2, rLeftTop*2), new SizeF(rRightTop*2, rRightTop*2), new SizeF(rRightBottom*2, rRightBottom*2), new SizeF(rLeftBottom*2, rLeftBottom*2), bLeftTop, bRightTop, bRightBottom, bLeftBottom);
		}
		/// <summary>
		/// 角丸四角形を塗りつぶす（描画とブラシ指定）
		/// </summary>
		/// <param name="g">[IN/OUT]Graphicsオブジェクト</param>
		/// <param name="brush">[IN]ブラシ(for fill)</param>
		/// <param name="rect">[IN]外接する四角(ポイント単位のRectangleF)</param>
		/// <param name="size">[IN]角丸の大きさ（ポイント単位のSizeF）</param>
		/// <param name="bLeftTop">[IN]左上を丸にする場合はtrue、丸にしない場合はfalse</param>
		/// <param name="bRightTop">[IN]右上を丸にする場合はtrue、丸にしない場合はfalse</param>
		/// <param name="bRightBottom">[IN]右下を丸にする場合はtrue、丸にしない場合はfalse</param>
		/// <param name="bLeftBottom">[IN]左下を丸にする場合はtrue、丸にしない場合はfalse</param>
		private static void FillRoundedRectangle(Graphics g, Brush brush, RectangleF rect, SizeF size, bool bLeftTop, bool bRightTop, bool bRightBottom, bool bLeftBottom)
		{
			// 角丸の大きさが０のときは普通に塗りつぶす
			if(size.Width < ToleranceInch100 || size.Height < ToleranceInch100)
			{
				// Near-zero corners fall back to FillRectangle.
				g.FillRectangle(brush, rect.X, rect.Y, rect.Width, rect.Height);
				return;
			}

			// The path is built exactly as in DrawRoundedRectangle, clockwise from the top edge,
			// and is then filled instead of stroked.
			GraphicsPath gp = new GraphicsPath();

			// 描画範囲
			// width >= ww
			if(rect.Width < size.Width)
			{
				size.Width = rect.Width;
			}
			// height >= hh
			if(rect.Height < size.Height)
			{
				size.Height = rect.Height;
			}

			// 直線の開始
			float t;
			// left
			if(bLeftTop)
			{
				t = rect.Left + (size.Width/2);
			}
			else
			{
				t = rect.Left;
			}
			// 直線の終了
			float e;
			// right
			if(bRightTop)
			{
				e = rect.Right - (size.Width/2);
			}
			else
			{
				e = rect.Right;
			}
			// 直線は引く
			gp.AddLine(t, rect.Top, e, rect.Top);

			// 右上円弧
			if(bRightTop)
			{
				gp.AddArc(rect.Right-size.Width, rect.Top, size.Width, size.Height, -90f, 90f);
			}

			// 直線の開始
			// top
			// top + hh/2
			if(bRightTop)
			{
				t = rect.Top + (size.Height/2);
			}
			else
			{
				t = rect.Top;
			}
			// 直線の終了
			// bottom
			// bottom - hh/2
			if(bRightBottom)
			{
				e = rect.Bottom - (size.Height/2);
			}
			else
			{
				e = rect.Bottom;
			}
			// 直線は引く
			gp.AddLine(rect.Right, t, rect.Right, e);

			// 右下円弧
			if(bRightBottom)
			{
				gp.AddArc(rect.Right-size.Width, rect.Bottom-size.Height, size.Width, size.Height, 0f, 90f);
			}

			// 直線の開始
			// right
			// right - ww/2
			if(bRightBottom)
			{
				t = rect.Right - (size.Width/2);
			}
			else
			{
				t = rect.Right;
			}
			// 直線の終了
			// left
			// left + ww/2
			if(bLeftBottom)
			{
				e = rect.Left + (size.Width/2);
			}
			else
			{
				e = rect.Left;
			}
			// 直線は引く
			gp.AddLine(t, rect.Bottom, e, rect.Bottom);

			// 左下円弧
			if(bLeftBottom)
			{
				gp.AddArc(rect.Left, rect.Bottom-size.Height, size.Width, size.Height, 90f, 90f);
			}

			// 直線の開始
			// bottom
			// bottom - hh/2
			if(bLeftBottom)
			{
				t = rect.Bottom - (size.Height/2);
			}
			else
			{
				t = rect.Bottom;
			}
			// 直線の終了
			// top
			// top + hh/2
			if(bLeftTop)
			{
				e = rect.Top + (size.Height/2);
			}
			else
			{
				e = rect.Top;
			}
			// 直線は引く
			gp.AddLine(rect.Left, t, rect.Left, e);

			// 左上円弧
			if(bLeftTop)
			{
				gp.AddArc(rect.Left, rect.Top, size.Width, size.Height, 180f, 90f);
			}

			
			gp.CloseFigure();

			// FillPath paints the enclosed area, so the closed figure defines what gets painted.
			g.FillPath(brush, gp);
			gp.Dispose();
		}
		/// <summary>
		/// Per-corner variant: each flagged corner has its own ellipse size, and a corner whose
		/// size is within the tolerance gets no arc, so its straight edges meet at the corner.
		/// </summary>
		private static void FillRoundedRectangle2(Graphics g, Brush brush, RectangleF rect, SizeF sizeLeftTop, SizeF sizeRightTop, SizeF sizeRightBottom, SizeF sizeLeftBottom, bool bLeftTop, bool bRightTop, bool bRightBottom, bool bLeftBottom)
		{
			GraphicsPath gp = new GraphicsPath();

			// 描画範囲
			// width >= ww
			if(bLeftTop)
			{
				// Each flagged corner's ellipse is capped at twice the rectangle's width and
				// height, whereas the single-size version caps it at the rectangle itself. Sizes
				// of unflagged corners are left as given and are not used.
				if(rect.Width*2 < sizeLeftTop.Width)
				{
					sizeLeftTop.Width = rect.Width*2;
				}
				// height >= hh
				if(rect.Height*2 < sizeLeftTop.Height)
				{
					sizeLeftTop.Height = rect.Height*2;
				}
			}

			if(bRightTop)
			{
				if(rect.Width*2 < sizeRightTop.Width)
				{
					sizeRightTop.Width = rect.Width*2;
				}
				// height >= hh
				if(rect.Height*2 < sizeRightTop.Height)
				{
					sizeRightTop.Height = rect.Height*2;
				}
			}

			if(bRightBottom)
			{
				if(rect.Width*2 < sizeRightBottom.Width)
				{
					sizeRightBottom.Width = rect.Width*2;
				}
				// height >= hh
				if(rect.Height*2 < sizeRightBottom.Height)
				{
					sizeRightBottom.Height = rect.Height*2;
				}
			}

			if(bLeftBottom)
			{
				if(rect.Width*2 < sizeLeftBottom.Width)
				{
					sizeLeftBottom.Width = rect.Width*2;
				}
				// height >= hh
				if(rect.Height*2 < sizeLeftBottom.Height)
				{
					sizeLeftBottom.Height = rect.Height*2;
				}
			}


			// 直線の開始
			float t;
			// left
			if(bLeftTop)
			{
				// Edge endpoints use the size of the corner they touch; for example, a top-left
				// size of 10 and a top-right size of 20 on a top edge from 0 to 100 give a line
				// from 5 to 90.
				t = rect.Left + (sizeLeftTop.Width/2);
			}
			else
			{
				t = rect.Left;
			}
			// 直線の終了
			float e;
			// right
			if(bRightTop)
			{
				e = rect.Right - (sizeRightTop.Width/2);
			}
			else
			{
				e = rect.Right;
			}
			// 直線は引く
			gp.AddLine(t, rect.Top, e, rect.Top);

			// 右上円弧
			if(bRightTop && sizeRightTop.Width > ToleranceInch100 && sizeRightTop.Height > ToleranceInch100)
			{
				// The arc is added only when the corner's ellipse is larger than the tolerance. A
				// flagged corner of size 0 still moves the edge endpoints by 0, so its edges meet
				// square.
				gp.AddArc(rect.Right-sizeRightTop.Width, rect.Top, sizeRightTop.Width, sizeRightTop.Height, -90f, 90f);
			}

			// 直線の開始
			// top
			// top + hh/2
			if(bRightTop)
			{
				t = rect.Top + (sizeRightTop.Height/2);
			}
			else
			{
				t = rect.Top;
			}
			// 直線の終了
			// bottom
			// bottom - hh/2
			if(bRightBottom)
			{
				e = rect.Bottom - (sizeRightBottom.Height/2);
			}
			else
			{
				e = rect.Bottom;
			}
			// 直線は引く
			gp.AddLine(rect.Right, t, rect.Right, e);

			// 右下円弧
			if(bRightBottom && sizeRightBottom.Width > ToleranceInch100 && sizeRightBottom.Height > ToleranceInch100)
			{
				gp.AddArc(rect.Right-sizeRightBottom.Width, rect.Bottom-sizeRightBottom.Height, sizeRightBottom.Width, sizeRightBottom.Height, 0f, 90f);
			}
	
			// 直線の開始
			// right
			// right - ww/2
			if(bRightBottom)
			{
				t = rect.Right - (sizeRightBottom.Width/2);
			}
			else
			{
				t = rect.Right;
			}
			// 直線の終了
			// left
			// left + ww/2
			if(bLeftBottom)
			{
				e = rect.Left + (sizeLeftBottom.Width/2);
			}
			else
			{
				e = rect.Left;
			}
			// 直線は引く
			gp.AddLine(t, rect.Bottom, e, rect.Bottom);

			// 左下円弧
			if(bLeftBottom && sizeLeftBottom.Width > ToleranceInch100 && sizeLeftBottom.Height > ToleranceInch100)
			{
				gp.AddArc(rect.Left, rect.Bottom-sizeLeftBottom.Height, sizeLeftBottom.Width, sizeLeftBottom.Height, 90f, 90f);
			}

			// 直線の開始
			// bottom
			// bottom - hh/2
			if(bLeftBottom)
			{
				t = rect.Bottom - (sizeLeftBottom.Height/2);
			}
			else
			{
				t = rect.Bottom;
			}
			// 直線の終了
			// top
			// top + hh/2
			if(bLeftTop)
			{
				e = rect.Top + (sizeLeftTop.Height/2);
			}
			else
			{
				e = rect.Top;
			}
			// 直線は引く
			gp.AddLine(rect.Left, t, rect.Left, e);

			// 左上円弧
			if(bLeftTop && sizeLeftTop.Width > ToleranceInch100 && sizeLeftTop.Height > ToleranceInch100)
			{
				gp.AddArc(rect.Left, rect.Top, sizeLeftTop.Width, sizeLeftTop.Height, 180f, 90f);
			}

			
			// Closing and filling follow the same order as in the single-size fill.
			gp.CloseFigure();

			g.FillPath(brush, gp);
			gp.Dispose();
		}

		/// <summary>
		/// 論理座標から物理座標に変換し、X,Y軸それぞれ「物理座標÷論理座標」の比率を返す
		/// </summary>
		/// <param name="g">[IN/OUT]Graphicsオブジェクト</param>
		/// <returns>比率を0:1の単位でX,Y軸ぞれぞれ返す</returns>
		public static SizeF DotPerMM(Graphics g)
		{
			SizeF dpm = new SizeF();
			// An inch is 25.4 mm, so dots per inch divided by 25.4 gives dots per millimetre; 96
			// dpi gives about 3.78 per mm on each axis.
			dpm.Width = g.DpiX / 25.4F;
			dpm.Height = g.DpiY / 25.4F;
			return dpm;
		}


		/// <summary>
		/// メッセージボックスのエラー表示
		/// </summary>
		/// <param name="msg">[IN]表示する文字列</param>
		public static void ErrMessageBox(string msg)
		{
			// All three boxes share the same caption and a single OK button, differing only in
			// their icon, and Show blocks until the box is dismissed.
			MessageBox.Show(msg, "帳票デザイナー", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		/// <summary>
		/// メッセージボックスの警告表示
		/// </summary>
		/// <param name="msg">[IN]表示する文字列</param>
		public static void WarningMessageBox(string msg)
		{
			MessageBox.Show(msg, "帳票デザイナー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
		/// <summary>
		/// メッセージボックスの情報表示
		/// </summary>
		/// <param name="msg">[IN]表示する文字列</param>
		public static void InformationMessageBox(string msg)
		{
			MessageBox.Show(msg, "帳票デザイナー", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		/// <summary>
		/// 指定された文字列を指定された Graphics オブジェクトを使って物理デバイスに描画する機能を行う。
		/// 外字を考慮する。
		/// </summary>
		/// <param name="g">[IN]外字を描画するGraphicsオブジェクト</param>
		/// <param name="str">[IN]描画対象の文字列オブジェクト（普通の文字列もしくは外字ID込み）</param>
		/// <param name="enableMojikyo">[IN]文字鏡を検索するかどうか(true:検索する false:検索しない)</param>
		/// <param name="enableUserGaiji">[IN]ユーザー文字を検索するかどうか(true:検索する false:検索しない)</param>
		/// <param name="userGaijiFontName">[IN]ユーザー文字のフォント名</param>
		/// <param name="useTabStops">[IN]タブストップを使うかどうか(true:使う false:使わない)</param>
		/// <param name="fontNormal">[IN]描画対象の文字列のフォント（文字鏡、ユーザー文字の場合は関係なし）</param>
		/// <param name="brush">[IN]描画対象の文字の色を入れたブラシ</param>
		/// <param name="layoutRectangle">[IN]描画ポイントを花文字のポイント座標と高さ幅を与える</param>
		public static void DrawGaijiString(Graphics g, string str, bool enableMojikyo, bool enableUserGaiji, string userGaijiFontName, bool useTabStops, Font fontNormal, Brush brush, RectangleF layoutRectangle)
		{
			// One full-width cell is the advance for every escape, and half of it is the space
			// width that tab stops are based on.
			float fontWidth = Uty.GetZenkakuCharWidth(g, fontNormal);
			float spaceWidth = fontWidth/2f;

			// X,Y座標
			float x = layoutRectangle.X + 2;	// だいたい 2 ポイントくらい左に文字列が来たほうが見栄えがいいので調整
			// y never changes, so the whole string is drawn on one line with no wrapping, and the
			// rectangle's width and height are not used.
			float y = layoutRectangle.Y;

			// 外字を考慮して描画する
			int len = str.Length;
			for(int i=0;i<len;i++)
			{
				char chr = str[i];

				// Control characters other than tab are skipped without moving x.
				if(!Char.IsControl(chr) || chr == '\t')
				{
					char gaijiIDChar;
					int gaijiCode;
					char cd;

					// Each position is first tried as the start of a nine-character escape before
					// it is treated as ordinary text.
					bool ret = IsGaijiString(str, i, enableMojikyo, enableUserGaiji, out gaijiIDChar, out gaijiCode, out cd);
					
					float charWidth;
					Font font;
					// An escape is drawn as its converted character in a font made by Uty.Font
					// from the block's font name, at the caller's size and style, and i skips the
					// remaining eight characters of the escape.
					if(ret)
					{
						// i はこの後1ずつ増加するため、予め8文字進めておく
						i+=(GaijiCharSize-1);

						// 外字描画幅は１文字分の描画幅
						charWidth = fontWidth;
						// 外字フォント名
						string gaijiFontName = GetGaijiFontName(gaijiCode, gaijiIDChar, userGaijiFontName);

						// フォント作成
						font = Font(gaijiFontName, fontNormal.SizeInPoints, fontNormal.Style);
					}
					else
					{
						// Anything that is not an escape draws the character itself in the
						// caller's font.
						cd = chr;
						// タブ文字
						if(useTabStops && chr == '\t')
						{
							// Tabs advance to the next multiple of eight half-width spaces,
							// measured from the text's start at X+2. For example, a cell width of
							// 12 gives stops every 48, and at offset 10 the tab adds 48 - 10 = 38.
							charWidth = spaceWidth*8 - (x-layoutRectangle.X-2)%(spaceWidth*8);
						}
						else
						{
							// Ordinary characters advance by their own measured width.
							charWidth = GetCharWidth(g, cd, fontNormal);
						}
						font = fontNormal;
					}

					// タブなら文字を描画しない
					if(chr == '\t')
					{
						// With tab stops off, a tab is dropped without any advance.
						if(useTabStops)
						{
							x += charWidth;
						}
						continue;
					}

					// FormatFlags is assigned below, which replaces the typographic flags with
					// NoClip alone.
					StringFormat strFormat = StringFormat.GenericTypographic;
					// NoClip を指定しないと SmoothingMode で指定された境界から文字がはみ出たときに何も描画されない。
					strFormat.FormatFlags = StringFormatFlags.NoClip;
					// 文字を描画
					g.DrawString(cd.ToString(), font, brush, x, y, strFormat);
					// Only fonts made for an escape are disposed here; fontNormal belongs to the
					// caller.
					if(ret)
					{
						font.Dispose();
					}
	
					// An escape advances by exactly one full-width cell, whatever the glyph's own
					// width.
					x += charWidth;
				}
			}
		}

		/// <summary>
		/// フォントを作成する
		/// 指定されたスタイルで作成できないときは他のスタイルを順に試し、
		/// それでも作成できないときは既定のフォントで作成する
		/// </summary>
		/// <param name="strFontName">[IN]フォント名</param>
		/// <param name="sizeInPoints">[IN]フォントサイズ（ポイント）</param>
		/// <param name="style">[IN]フォントスタイル</param>
		/// <returns>作成したフォント</returns>
		public static Font Font(string strFontName, float sizeInPoints, FontStyle style)
		{
			// Tries the requested style first, then Regular, Italic, Bold, Strikeout and
			// Underline, because the Font constructor throws when a family lacks a style. The
			// first style that constructs is used.
			Font font = null;
			bool failed = false;

			// 指定スタイル
			try
			{
				font = new Font(strFontName, sizeInPoints, style);
			}
			catch
			{
				failed = true;
			}

			// 標準
			if(failed)
			{
				try
				{
					// failed is cleared before each attempt, so only that attempt's result decides
					// whether the next one runs.
					failed = false;
					font = new Font(strFontName, sizeInPoints, FontStyle.Regular);
				}
				catch
				{
					failed = true;
				}
			}

			// 斜体
			if(failed)
			{
				try
				{
					failed = false;
					font = new Font(strFontName, sizeInPoints, FontStyle.Italic);
				}
				catch
				{
					failed = true;
				}
			}

			// 太字
			if(failed)
			{
				try
				{
					failed = false;
					font = new Font(strFontName, sizeInPoints, FontStyle.Bold);
				}
				catch
				{
					failed = true;
				}
			}

			// 取り消し線
			if(failed)
			{
				try
				{
					failed = false;
					font = new Font(strFontName, sizeInPoints, FontStyle.Strikeout);
				}
				catch
				{
					failed = true;
				}
			}

			// 下線
			if(failed)
			{
				try
				{
					failed = false;
					font = new Font(strFontName, sizeInPoints, FontStyle.Underline);
				}
				catch
				{
					failed = true;
				}
			}

			// どれも作成できないときは既定のフォント
			if(failed)
			{
				// As a last resort, a fixed Japanese font is used with the requested style. This
				// call is outside any try block, so an exception here reaches the caller.
				font = new Font("ＭＳ Ｐ明朝", sizeInPoints, style);
			}

			// The returned font belongs to the caller, who must dispose it.
			return font;
		}

		#endregion

		#region 未確定図形の描画
		/// <summary>
		/// 未確定用の図形を描画する（ブラシ指定）
		/// </summary>
		/// <param name="g">[IN]Graphicsオブジェクト</param>
		/// <param name="x1">[IN]図形の始点X座標（ポイント単位）</param>
		/// <param name="y1">[IN]図形の始点Y座標（ポイント単位）</param>
		/// <param name="x2">[IN]図形の終点X座標（ポイント単位）</param>
		/// <param name="y2">[IN]図形の終点Y座標（ポイント単位）</param>
		public static void DrawUnsettledLile(Graphics g, float x1, float y1, float x2, float y2)
		{
			// A 6-unit pen filled with a light-gray trellis hatch is created for each call and
			// disposed right after drawing.
			HatchBrush brush = new HatchBrush(HatchStyle.Trellis, Color.LightGray);
			Pen pen = new Pen(brush, 6);
			g.DrawLine(pen, x1, y1, x2, y2);
			pen.Dispose();
			brush.Dispose();
		}

		/// <summary>
		/// 未確定用の図形を描画する（ブラシ指定、コーナー型の図形用）
		/// </summary>
		/// <param name="g">[IN/OUT]Graphicsオブジェクト</param>
		/// <param name="x">[IN]図形の外接する四角の左上X座標（ポイント単位）</param>
		/// <param name="y">[IN]図形の外接する四角の左上Y座標（ポイント単位）</param>
		/// <param name="r">[IN]図形の角丸の半径（ポイント単位）</param>
		/// <param name="where">[IN]どの四角を示すか（コーナー型、左上、右上、右下、左下）</param>
		/// <remarks>
		/// 四角型コーナー有り図形線の未確定線描画
		/// ポイント単位での描画。
		/// x,y座標は四角形を囲む最小の矩形の始点X,Y座標。
		/// r は 始点X,Y座標からの半径
		/// </remarks>
		public static void DrawUnsettledArc(Graphics g, float x, float y, float r, CornerType where)
		{
			// start stays 0, the bottom-right quarter, for any CornerType value not listed below.
			float start = 0;

			// 開始角度
			switch(where)
			{
				// 左上の時
				case CornerType.LeftTop:
					// GDI+ angles run clockwise from +X on screen, so 180 sweeping 90 traces the
					// upper-left quarter.
					start = 180;
					break;
					// 右上の時
				case CornerType.RightTop:
					start = 270;
					break;
					// 右下の時
				case CornerType.RightBottom:
					start = 0;
					break;
					// 左下の時
				case CornerType.LeftBottom:
					start = 90;
					break;
			}

			HatchBrush brush = new HatchBrush(HatchStyle.Trellis, Color.LightGray);
			Pen pen = new Pen(brush, 6);
			// x and y are the corner of the circle's 2r by 2r bounding square, and only the
			// quarter chosen by start is drawn.
			g.DrawArc(pen, x, y, r*2, r*2, start, 90);
			pen.Dispose();
			brush.Dispose();
		}
		#endregion

		#region 文字列の小数点以下のインチ値の桁数調整
		/// <summary>
		/// 文字列の小数点以下のインチ値の桁数調整
		/// </summary>
		/// <param name="data">[IN]実数型データ</param>
		/// <returns>調整後の実数型データ</returns>
		public static float FloatNormalize(float data)
		{
			// Truncates toward zero to four decimals: 1.23456 becomes 12345.6, then 12345, then
			// 1.2345, and -1.23456 gives -1.2345. Magnitudes above about 214748 overflow the int
			// cast, so inputs must stay below that.
			data = (int)(data*10000)/10000f;
			return data;
		}
		#endregion

		#region 印刷関係に関する変換
		public static PaperKind RprtPaperKindToPaperKind(RprtPaperKind rprtPaperKind)
		{
			// User maps to PaperKind.Custom, and any value not listed falls back to A4.
			switch(rprtPaperKind)
			{
				case RprtPaperKind.A3:
					return PaperKind.A3;
				case RprtPaperKind.A4:
					return PaperKind.A4;
				case RprtPaperKind.A5:
					return PaperKind.A5;
				case RprtPaperKind.B4:
					return PaperKind.B4;
				case RprtPaperKind.B5:
					return PaperKind.B5;
				case RprtPaperKind.JapanesePostcard:
					return PaperKind.JapanesePostcard;
				case RprtPaperKind.Legal:
					return PaperKind.Legal;
				case RprtPaperKind.Letter:
					return PaperKind.Letter;
				case RprtPaperKind.User:
					return PaperKind.Custom;
				default:
					return PaperKind.A4;
			}
		}
		#endregion

		#region 縦サイズ、横サイズ
		/// <summary>
		/// 指定された用紙の横縦幅を返す。用紙サイズは定義されているはず。
		/// </summary>
		/// <param name="kind">[IN]用紙サイズ（A4など）</param>
		/// <returns>用紙サイズ（縦横）</returns>
		public static SizeF GetPaperSize(RprtPaperKind kind)
		{
			// Sizes are portrait width by height in millimetres, and the A4 default also covers
			// User and any kind not listed.
			SizeF sz = new SizeF(210, 297);
			switch(kind)
			{
				case RprtPaperKind.A3:
					sz.Width = 297;
					sz.Height = 420;
					break;
				case RprtPaperKind.A4:
				case RprtPaperKind.User:
					sz.Width = 210;
					sz.Height = 297;
					break;
				case RprtPaperKind.A5:
					sz.Width = 148;
					sz.Height = 210;
					break;
				case RprtPaperKind.B4:
					sz.Width = 257;
					sz.Height = 364;
					break;
				case RprtPaperKind.B5:
					sz.Width = 182;
					sz.Height = 257;
					break;
				case RprtPaperKind.JapanesePostcard:
					sz.Width = 100;
					sz.Height = 148;
					break;
				case RprtPaperKind.Legal:
					// Inch-based sizes are converted at 25.4 mm per inch, so 8.5 x 14 in gives
					// 215.9 x 355.6.
					sz.Width = 215.900F;
					sz.Height = 355.600F;
					break;
				case RprtPaperKind.Letter:
					// 8.5 x 11 in gives 215.9 x 279.4.
					sz.Width = 215.900F;
					sz.Height = 279.400F;
					break;
				default:
					break;
			}

			return sz;
		}
		#endregion

		#region セキュリティ・パスワード
		/// <summary>
		/// パスワード暗号化
		/// </summary>
		/// <param name="charRaw">[IN]通常の文字型のパスワードを入れる文字型の配列</param>
		/// <param name="passwordOpe">[IN]暗号化演算用の定数</param>
		/// <returns>暗号化パスワード（摘要は未定）</returns>
		public static int[] EncodePassword( char[] charRaw, int passwordOpe )
		{
			// Each UTF-16 unit is XORed with passwordOpe into an int of its own, so the output has
			// one entry per input char, and an empty array gives an empty array.
			int[] encodedPassword = new int[ charRaw.Length ];
			for(int i=0; i<charRaw.Length; i++)
			{
				// For example, 'A' (65) XOR 15 gives 78.
				encodedPassword[i] = (int)charRaw[i] ^ passwordOpe;
			}
			return encodedPassword;
		}
		/// <summary>
		/// パスワード復号化（暗号化パスワード用→元に戻す場合用）
		/// </summary>
		/// <param name="encode">[IN]整数型の配列</param>
		/// <param name="passwordOpe">[IN]暗号化演算用の定数</param>
		/// <returns>パスワード復号化（暗号化パスワードの摘要
		/// は未定）</returns>
		public static char[] DecodePassword( int[] encode, int passwordOpe )
		{
			char[] decodedPassword = new char[ encode.Length ];
			for(int i=0; i<encode.Length; i++)
			{
				// XOR with the same passwordOpe undoes EncodePassword, so 78 XOR 15 gives 65
				// again. Any bits of passwordOpe above 16 cancel out in the round trip before the
				// char cast drops them.
				decodedPassword[i] = (char)(encode[i] ^ passwordOpe);
			}
			return decodedPassword;
		}
		#endregion

	}
}
