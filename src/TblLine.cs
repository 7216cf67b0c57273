/*
 * Describes one edge line of a table (whether it is drawn, its colour, thickness, dash style and
 * line style) and compares, picks, saves, loads and copies such lines. Equal treats two undrawn
 * lines as equal whatever their other settings. GetLikeLine tries Equal first and then falls back
 * to matching single attributes. Write and Read stream the five fields in the same order for
 * Version1.
 */
using System;
using System.Drawing;
using System.IO;

namespace Ralmetro.RprtNET
{
	/// <summary>
	/// 表帳票要素の1辺の属性
	/// </summary>
	[Serializable]
	internal class TblLine
	{
		/// <summary>
		/// 線を描かないか
		/// </summary>
		public	bool			NoLine;
		
		/// <summary>
		/// 線の色
		/// </summary>
		public	Color			LineColor;

		/// <summary>
		/// 線の太さ
		/// </summary>
		public	float			LineThickness;

		/// <summary>
		/// 線の描き方
		/// </summary>
		public	RprtDashStyle	LineDashStyle;

		/// <summary>
		/// 線種
		/// </summary>
		public	RprtLineStyle	LineStyle;

		/// <summary>
		/// NoLine is left false, so a new line is drawn, with the same default thickness as
		/// DrawItem.
		/// </summary>
		public TblLine()
		{
			this.LineColor = Color.Black;
			this.LineThickness = 1.1811024f;
			this.LineDashStyle = RprtDashStyle.Solid;
			this.LineStyle = RprtLineStyle.OneLine;
		}


		/// <summary>
		/// 内容が等しいか
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public bool Equal(TblLine obj)
		{
			if(this.NoLine != obj.NoLine) return false;
			if(this.NoLine) return true;
			if(this.LineColor.ToArgb() != obj.LineColor.ToArgb()) return false;
			// Thickness is compared within Uty.ToleranceInch100 (0.001), so 1.1811 and 1.1815 are equal.
			if(Math.Abs(this.LineThickness - obj.LineThickness) > Uty.ToleranceInch100) return false;
			if(this.LineDashStyle != obj.LineDashStyle) return false;
			if(this.LineStyle != obj.LineStyle) return false;
			return true;
		}

		/// <summary>
		/// 引数の２つに類似のものを返す
		/// </summary>
		/// <param name="obj1"></param>
		/// <param name="obj2"></param>
		/// <returns></returns>
		public TblLine GetLikeLine(TblLine obj1, TblLine obj2)
		{
			// Picks whichever argument is closer to this line, testing obj1 before obj2 at every
			// step. An exact match comes first. For a drawn line, the first attribute match wins,
			// in the order colour, line style, dash style, thickness. For an undrawn line, an
			// argument that is also undrawn wins. Otherwise obj1 is returned. Example: this red
			// and solid, obj1 blue and solid, obj2 red and dashed gives obj2, since colour is
			// tested before dash style.
			if(Equal(obj1)) return obj1;
			if(Equal(obj2)) return obj2;

			// These attribute tests ignore the arguments' NoLine flags.
			if(!this.NoLine)
			{
				if(this.LineColor.ToArgb() == obj1.LineColor.ToArgb()) return obj1;
				if(this.LineColor.ToArgb() == obj2.LineColor.ToArgb()) return obj2;
				if(this.LineStyle == obj1.LineStyle) return obj1;
				if(this.LineStyle == obj2.LineStyle) return obj2;
				if(this.LineDashStyle == obj1.LineDashStyle) return obj1;
				if(this.LineDashStyle == obj2.LineDashStyle) return obj2;
				if(Math.Abs(this.LineThickness - obj1.LineThickness) < Uty.ToleranceInch100) return obj1;
				if(Math.Abs(this.LineThickness - obj2.LineThickness) < Uty.ToleranceInch100) return obj2;
			}
			else
			{
				if(obj1.NoLine) return obj1;
				if(obj2.NoLine) return obj2;
			}

			return obj1;
		}


		/// <summary>
		/// TblLineの内容を書き込む
		/// </summary>
		/// <param name="binWriter"></param>
		/// <param name="version"></param>
		public void Write(BinaryWriter binWriter, FileVersion version)
		{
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
			binWriter.Write(this.NoLine);
			binWriter.Write(this.LineColor.ToArgb());
			binWriter.Write(this.LineThickness);
			binWriter.Write((int)this.LineDashStyle);
			binWriter.Write((int)this.LineStyle);
		}

		/// <summary>
		/// TblLineの内容を読み込む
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
			this.NoLine = binReader.ReadBoolean();
			int rgb = binReader.ReadInt32();
			this.LineColor = Color.FromArgb(rgb);
			this.LineThickness = binReader.ReadSingle();
			this.LineDashStyle = (RprtDashStyle) binReader.ReadInt32();
			this.LineStyle = (RprtLineStyle) binReader.ReadInt32();
		}


		/// <summary>
		/// TblLineオブジェクトをコピーする
		/// </summary>
		/// <param name="src"></param>
		/// <returns></returns>
		public static TblLine Copy(TblLine src)
		{
			// All five fields are copied, so the result is independent of src.
			TblLine		line = new TblLine();

			line.NoLine = src.NoLine;
			line.LineColor = src.LineColor;
			line.LineThickness = src.LineThickness;
			line.LineDashStyle = src.LineDashStyle;
			line.LineStyle = src.LineStyle;

			return line;
		}
	}
}
