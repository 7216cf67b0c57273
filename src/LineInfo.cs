/*
 * Groups the characters of one laid-out line with that line's height and ascent; the constructor
 * starts the character list empty, so it is never null.
 */
using System.Collections;

namespace Ralmetro.RprtNET
{
	/// <summary>
	/// 行ごとの情報
	/// </summary>
	internal class LineInfo
	{
		/// <summary>
		/// 行中の文字情報
		/// </summary>
		public	ArrayList	CharInfoAry;

		/// <summary>
		/// 行高
		/// </summary>
		public	float			LineHeight;
	
		/// <summary>
		/// 行Descentへの距離
		/// </summary>
		public	float			LineAscent;

		public LineInfo()
		{
			CharInfoAry = new ArrayList();
		}
	}
}
