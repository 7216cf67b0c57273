/*
 * Exception types the report control throws: one for acting with no file open, one for a file it
 * does not recognise, one for a missing or wrong password and one for an incompatible file
 * version.
 */
using System;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Ralmetro.RprtNET
{
	#region Exception

	/// <summary>
	/// ファイルがオープンされていないのにSaveAs,Copyを行おうとした時のエラー
	/// </summary>
	public class PrintCtrlNoOpenException : System.ApplicationException
	{
		/// <summary>
		/// Each type overrides Message to return one fixed text, so the message never varies
		/// between instances; the three types below follow the same pattern.
		/// </summary>
		public override string Message
		{
			get
			{
				return("ファイルがオープンされていません。");
			}
		}
	}

	/// <summary>
	/// 無効なファイルをオープンしようとした時のエラー
	/// </summary>
	public class PrintCtrlInvalidFileException : System.ApplicationException
	{
		public override string Message
		{
			get
			{
				return("帳票デザイナーで作成されたファイルではありません。");
			}
		}
	}

	/// <summary>
	/// パスワードが要求する帳票のオープンで、パスワードが無いか、一致しない時のエラー
	/// </summary>
	public class PrintCtrlPasswordException : System.ApplicationException
	{
		public override string Message
		{
			get
			{
				return("パスワードが与えられなかったか、一致しません。");
			}
		}
	}

	/// <summary>
	/// 違うバージョンの帳票デザイナーで作られたファイルを開く時のエラー
	/// </summary>
	public class PrintCtrlInvalidVersionException : System.ApplicationException
	{
		public override string Message
		{
			get
			{
				return("互換性のないバージョンの帳票デザイナーで作成されたファイルです。");
			}
		}
	}

	#endregion Exception
}
