/*
 * Holds one character of a text element with its measured size and font, and saves, loads or
 * copies it. Write and Read dispatch on the file version. For Version1 they stream the fields in
 * one fixed order, with the font name as a length prefix followed by its characters. Read must
 * consume exactly what Write produced, or every later value in the stream is misread. Copy builds
 * an independent instance that includes CharInfoIndex, which the binary format does not store.
 */
using System;
using System.Drawing;
using System.IO;

namespace Ralmetro.RprtNET
{
	/// <summary>
	/// 文章表示要素の１文字当たりの情報
	/// </summary>
	[Serializable]
	internal class CharInfo
	{
		/// <summary>
		/// 表示文字
		/// </summary>
		public	char		C;

		/// <summary>
		/// 外字か?
		/// </summary>
		public	bool		Gaiji;

		/// <summary>
		/// 文字幅
		/// </summary>
		public	float			W;

		/// <summary>
		/// 文字高さ
		/// </summary>
		public	float			H;

		/// <summary>
		/// 文字アセント
		/// </summary>
		public	float			Ascent;

		/// <summary>
		/// フォント名
		/// </summary>
		public	string		FontName;

		/// <summary>
		/// フォント大きさ
		/// </summary>
		public	float		SizeInPoints;

		/// <summary>
		/// フォントスタイル
		/// </summary>
		public	FontStyle	FontStyle;

		/// <summary>
		/// フォント色
		/// </summary>
		public	Color		FontColor;

		/// <summary>
		/// 文章表示要素中の文字情報の位置
		/// </summary>
		public	int			CharInfoIndex;

		public CharInfo()
		{
		}


		/// <summary>
		/// CharInfoの内容を書き込む
		/// </summary>
		/// <param name="binWriter"></param>
		/// <param name="version"></param>
		public void Write(BinaryWriter binWriter, FileVersion version)
		{
			// Version2 has no layout yet, so a Version2 write emits nothing for this character and
			// the matching Read leaves the fields untouched.
			switch(version)
			{
				case FileVersion.Version1:
					this.WriteVersion1(binWriter); break;
				case FileVersion.Version2:
					break;
			}
		}
		void WriteVersion1(BinaryWriter binWriter)
		{
			binWriter.Write(this.C);
			binWriter.Write(this.Gaiji);
			binWriter.Write(this.W);
			binWriter.Write(this.H);
			binWriter.Write(this.Ascent);

			// The length is stored as a character count because BinaryWriter.Write(char[]) writes
			// no prefix of its own; ReadVersion1 passes it to ReadChars. A null FontName throws
			// here.
			int i = this.FontName.Length;
			binWriter.Write(i);
			char[] c = this.FontName.ToCharArray();
			binWriter.Write(c);

			binWriter.Write(this.SizeInPoints);
			// Enums and colours are stored as int; ToArgb keeps alpha, so Color.FromArgb on read
			// restores the full colour.
			binWriter.Write((int)this.FontStyle);
			binWriter.Write(this.FontColor.ToArgb());
		}

		/// <summary>
		/// CharInfoの内容を読み込む
		/// </summary>
		/// <param name="binReader"></param>
		/// <param name="version"></param>
		public void Read(BinaryReader binReader, FileVersion version)
		{
			switch(version)
			{
				case FileVersion.Version1:
					this.ReadVersion1(binReader); break;
				case FileVersion.Version2:
					break;
			}
		}
		void ReadVersion1(BinaryReader binReader)
		{
			this.C = binReader.ReadChar();
			this.Gaiji = binReader.ReadBoolean();
			this.W = binReader.ReadSingle();
			this.H = binReader.ReadSingle();
			this.Ascent = binReader.ReadSingle();

			int i = binReader.ReadInt32();
			char[] c = binReader.ReadChars(i);
			this.FontName = new string(c);

			this.SizeInPoints = binReader.ReadSingle();
			this.FontStyle = (FontStyle)binReader.ReadInt32();
			int j = binReader.ReadInt32();
			this.FontColor = Color.FromArgb(j);
		}


		/// <summary>
		/// CharInfoオブジェクトをコピーする
		/// </summary>
		/// <param name="src"></param>
		/// <returns></returns>
		public static CharInfo Copy(CharInfo src)
		{
			CharInfo cinfo = new CharInfo();

			cinfo.C = src.C;
			cinfo.Gaiji = src.Gaiji;
			cinfo.W = src.W;
			cinfo.H = src.H;
			cinfo.Ascent = src.Ascent;
			cinfo.FontName = String.Copy(src.FontName);
			cinfo.SizeInPoints = src.SizeInPoints;
			cinfo.FontStyle = src.FontStyle;
			cinfo.FontColor = src.FontColor;
			cinfo.CharInfoIndex = src.CharInfoIndex;

			return cinfo;
		}
	}
}
