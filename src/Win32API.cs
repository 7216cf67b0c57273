/*
 * Declares the Win32 interop the report control needs: POINT, SIZE and RECT helpers for integer
 * points, sizes and rectangles, the COMPOSITIONFORM and LOGFONT structures and LOGFONT constants that
 * the IME calls take, and P/Invoke signatures for device capabilities, the IME composition font and
 * window, multibyte-to-wide conversion, the tick count, private profile (INI) reads and writes,
 * and the caret. The caret calls work as a set: CreateCaret for a window, then SetCaretPos and
 * ShowCaret, HideCaret while redrawing, and DestroyCaret when done. A context from ImmGetContext
 * must be handed back with ImmReleaseContext.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Security;
namespace Ralmetro.RprtNET
{
	/// <summary>
	/// Win32API関係の持つ構造体
	/// </summary>
	/// <remarks>POINT構造体は{x, y}の記憶に使う</remarks>
	public struct POINT
	{
		/// <summary>
		/// X座標
		/// </summary>
		public int x;
		/// <summary>
		/// Y座標
		/// </summary>
		public int y;
		public POINT(int xx, int yy) {x=xx; y=yy;}
		public override string ToString()
		{
			// Formats as "(x,y)", as SIZE does.
			return string.Format("({0},{1})", x, y);
		}
	}

	/// <summary>
	/// Win32API関係の持つ構造体
	/// </summary>
	/// <remarks>SIZE構造体は{width, height}の記憶に使う</remarks>
	public struct SIZE
	{
		/// <summary>
		/// 横幅
		/// </summary>
		public int cx;
		/// <summary>
		/// 高さ
		/// </summary>
		public int cy;
		public SIZE(int cxx, int cyy) {cx=cxx; cy=cyy;}
		public override string ToString()
		{
			// Formats as "(cx,cy)"; for example, SIZE(120, 40) gives "(120,40)".
			return string.Format("({0},{1})", cx, cy);
		}
	}

	/// <summary>
	/// Win32API関係の持つ構造体
	/// </summary>
	/// <remarks>RECT構造体は{left, top}と{right, bottom}の記憶に使う</remarks>
	public struct RECT
	{
		/// <summary>
		/// 左端X座標
		/// </summary>
		public int left;
		/// <summary>
		/// 上端Y座標
		/// </summary>
		public int top;
		/// <summary>
		/// 右端X座標
		/// </summary>
		public int right;
		/// <summary>
		/// 下端Y座標
		/// </summary>
		public int bottom;
		/// <summary>
		/// 矩形の幅を求める
		/// </summary>
		/// <returns>矩形の幅</returns>
		public int Width(){return right - left;}
		/// <summary>
		/// 矩形の高さを求める
		/// </summary>
		/// <returns>矩形の高さ</returns>
		public int Height(){return bottom - top;}
		/// <summary>
		/// 矩形の左上を求める
		/// </summary>
		/// <returns>矩形の左上</returns>
		public POINT TopLeft(){return new POINT(left, top);}
		/// <summary>
		/// 矩形の大きさを求める
		/// </summary>
		/// <returns>矩形の大きさ</returns>
		public SIZE Size(){return new SIZE(Width(), Height());}
		public override string ToString()
		{
			// Built from TopLeft and Size, so left 10, top 20, right 110, bottom 70 gives the text
			// of the point (10,20), then "x", then "(100,50)".
			return string.Format("{0}x{1}", this.TopLeft(), this.Size());
		}
	}

	/// <summary>
	/// IME合成ウィンドウの位置（Win32APIのCOMPOSITIONFORM構造体）
	/// </summary>
	public struct COMPOSITIONFORM
	{
		/// <summary>
		/// 位置の指定方法（CFS_POINTなど）
		/// </summary>
		public uint dwStyle;
		/// <summary>
		/// 合成ウィンドウの位置
		/// </summary>
		public POINT ptCurrentPos;
		/// <summary>
		/// 合成ウィンドウの矩形
		/// </summary>
		public RECT rcArea;
	}

	/// <summary>
	/// フォントの属性（Win32APIのLOGFONTW構造体）
	/// </summary>
	/// <remarks>フォント名はWCHAR[32]をlfFaceName0～lfFaceName31の32個のフィールドで持つ</remarks>
	public struct LOGFONT
	{
		public int lfHeight;
		public int lfWidth;
		public int lfEscapement;
		public int lfOrientation;
		public int lfWeight;
		public byte lfItalic;
		public byte lfUnderline;
		public byte lfStrikeOut;
		public byte lfCharSet;
		public byte lfOutPrecision;
		public byte lfClipPrecision;
		public byte lfQuality;
		public byte lfPitchAndFamily;
		public ushort lfFaceName0, lfFaceName1, lfFaceName2, lfFaceName3, lfFaceName4, lfFaceName5, lfFaceName6, lfFaceName7;
		public ushort lfFaceName8, lfFaceName9, lfFaceName10, lfFaceName11, lfFaceName12, lfFaceName13, lfFaceName14, lfFaceName15;
		public ushort lfFaceName16, lfFaceName17, lfFaceName18, lfFaceName19, lfFaceName20, lfFaceName21, lfFaceName22, lfFaceName23;
		public ushort lfFaceName24, lfFaceName25, lfFaceName26, lfFaceName27, lfFaceName28, lfFaceName29, lfFaceName30, lfFaceName31;
	}

	/// <summary>
	/// Windows API関係のメソッドを宣言するクラス
	/// </summary>
	public class Win32API
	{
		#region LOGFONTの定数
		public const int FW_DONTCARE = 0;
		public const byte FALSE = 0;
		public const byte DEFAULT_CHARSET = 1;
		public const byte OUT_DEFAULT_PRECIS = 0;
		public const byte CLIP_DEFAULT_PRECIS = 0;
		public const byte DEFAULT_QUALITY = 0;
		public const byte DEFAULT_PITCH = 0;
		public const byte FF_DONTCARE = 0;
		#endregion LOGFONTの定数

		/// <summary>
		/// Queries one attribute of a device context; nIndex selects the attribute and the integer
		/// result is returned directly.
		/// </summary>
		[DllImport("Gdi32.dll")]
		extern public static int GetDeviceCaps(System.IntPtr hdc, int nIndex);

		[DllImport("imm32.dll")]
		public static extern IntPtr ImmGetContext(
			IntPtr hWnd		// ウィンドウハンドル
			);

		[DllImport("imm32.dll")]
		public static extern int ImmReleaseContext(
			IntPtr hWnd,	// ウィンドウハンドル
			IntPtr hIMC		// 入力コンテキストのハンドル
			);

		/// <summary>
		/// ExactSpelling stops the marshaller adding an A or W suffix, so the wide entry point is
		/// bound exactly as named.
		/// </summary>
		[DllImport("imm32.dll", ExactSpelling=true)]
		public static extern int ImmSetCompositionFontW(
			IntPtr hIMC,				// 入力コンテキストのハンドル
			ref LOGFONT lplf
			);

		[DllImport("imm32.dll")]
		public static extern int ImmSetCompositionWindow(
			IntPtr hIMC,						// 入力コンテキストのハンドル
			ref COMPOSITIONFORM lpCompForm		// 合成ウィンドウの位置
			);

        /// <summary>
        /// The ref byte and out UInt16 parameters pass addresses, so callers hand in the first
        /// element of the source and destination buffers, with the lengths in cchMultiByte and
        /// cchWideChar.
        /// </summary>
        [DllImport("kernel32")]
        public extern static int MultiByteToWideChar(
            uint CodePage,         // 変換方式
            uint dwFlags,          // 変換条件
            ref byte lpMultiByteStr, // 変換するMBCS文字列
            int cchMultiByte,      // 変換する文字列の長さ
            out UInt16 lpWideCharStr,// 変換後のwide文字列
            int cchWideChar        // 変換後のバッファサイズ
            );

		#region iniFile操作
		[DllImport("Kernel32")]
		public static extern int GetTickCount();

		// INIファイルへ書込み
		[DllImport("Kernel32")]
		public extern static int WritePrivateProfileString(
			string lpAppName,	// 取得するセクションへのポインタ
			string lpKeyName,	// 取得するキー名へのポインタ
			string lpString,	// 取得した文字列のデフォルト値へのポインタ
			string lpFileName	// プロファイル名
			);

		// INIファイルから読込み(文字列)
		[DllImport("Kernel32")]
		public extern static int GetPrivateProfileString(
			string lpAppName,			// 取得するセクションへのポインタ
			string lpKeyName,
			string lpDefault,
			System.Text.StringBuilder lpReturnedString,
			int nSize,					// バッファのサイズ
			string lpFileName	// プロファイル名
			);

		// INIファイルから読込み(数値)
		[DllImport("Kernel32")]
		public extern static int GetPrivateProfileInt(
			string lpAppName,	// 取得するセクションへのポインタ
			string lpKeyName,	// 取得する文字列へのポインタ
			int nDefault,		// 取得キーの値
			string lpFileName	// プロファイル名
			);

		#endregion iniFile操作

        #region キャレット関連
		// キャレット作成
		[DllImport("User32")]
		public extern static int CreateCaret(
			IntPtr hWnd,	// ウィンドウのハンドル
			IntPtr hBitmap,	// ビットマップのハンドル null:標準
			int nWidth,		// キャレットの幅
			int nHeight 	// キャレットの高さ
			);

		// キャレットの位置
		[DllImport("User32")]
		public extern static int SetCaretPos(
			int x,	// X 座標
			int y 	// Y 座標
			);

		// キャレットを表示		
		[DllImport("User32")]
		public extern static int ShowCaret(
			IntPtr hWnd	// ウィンドウの識別子
			);

		// キャレット非表示	
		[DllImport("User32")]
		public extern static int HideCaret(
			IntPtr hWnd	// ウィンドウの識別子
			);

		
		// キャレットを破棄
		[DllImport("User32")]
		public extern static int DestroyCaret();
		#endregion キャレット関連
	}
}
