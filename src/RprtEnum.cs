/*
 * The enumerations that the report elements and Uty share: the file version, the element type,
 * text alignment, line style, paper kind and the corner of a rounded figure. Each holds only the
 * members that the code names.
 */
namespace Ralmetro.RprtNET
{
	/// <summary>
	/// 帳票ファイルのバージョン
	/// </summary>
	public enum FileVersion
	{
		/// <summary>
		/// バージョン1
		/// </summary>
		Version1,
		/// <summary>
		/// バージョン2
		/// </summary>
		Version2
	}

	/// <summary>
	/// 帳票要素種別
	/// </summary>
	public enum DrawItemType
	{
		/// <summary>
		/// なし
		/// </summary>
		None,
		/// <summary>
		/// 横書き文章
		/// </summary>
		TextHori,
		/// <summary>
		/// 縦書き文章
		/// </summary>
		TextVert,
		/// <summary>
		/// 横書きフィールド
		/// </summary>
		HField,
		/// <summary>
		/// 縦書きフィールド
		/// </summary>
		VField,
		/// <summary>
		/// 画像
		/// </summary>
		Image,
		/// <summary>
		/// 表
		/// </summary>
		Table
	}

	/// <summary>
	/// 文章水平方向位置のアライメント種別
	/// </summary>
	public enum TextAlignment
	{
		/// <summary>
		/// 左寄せ
		/// </summary>
		Left
	}

	/// <summary>
	/// 文章垂直方向位置のアライメント種別
	/// </summary>
	public enum LineAlignment
	{
		/// <summary>
		/// 上寄せ
		/// </summary>
		Top
	}

	/// <summary>
	/// 線の描き方
	/// </summary>
	public enum RprtDashStyle
	{
		/// <summary>
		/// 実線
		/// </summary>
		Solid
	}

	/// <summary>
	/// 線種
	/// </summary>
	public enum RprtLineStyle
	{
		/// <summary>
		/// 一本線
		/// </summary>
		OneLine
	}

	/// <summary>
	/// 用紙サイズ
	/// </summary>
	public enum RprtPaperKind
	{
		A3,
		A4,
		A5,
		B4,
		B5,
		/// <summary>
		/// はがき
		/// </summary>
		JapanesePostcard,
		Legal,
		Letter,
		/// <summary>
		/// ユーザー定義
		/// </summary>
		User
	}

	/// <summary>
	/// コーナー型の図形の角
	/// </summary>
	public enum CornerType
	{
		/// <summary>
		/// 左上
		/// </summary>
		LeftTop,
		/// <summary>
		/// 右上
		/// </summary>
		RightTop,
		/// <summary>
		/// 右下
		/// </summary>
		RightBottom,
		/// <summary>
		/// 左下
		/// </summary>
		LeftBottom
	}
}
