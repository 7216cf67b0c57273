/*
 * Holds the settings of one table cell: text, font, margins, alignment, hatch fill, edge, corner
 * and diagonal lines, and combine flags. It turns them into a flat binary stream, reads them back,
 * or makes a deep copy. Write and Read pass the file version on to WriteVersion1 and ReadVersion1.
 * Those two must visit the fields in the same order, because nothing in the stream marks where a
 * field starts. Each TblLine serializes itself into the same stream at its place in that order.
 * Read fills an existing instance, so it relies on the constructor having already created every
 * TblLine.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Ralmetro.RprtNET
{
    /// <summary>
    /// This attribute enables runtime serialization of all fields, including the TblLine
    /// references, separately from the hand-written binary format below.
    /// </summary>
    [Serializable]
    class TblCell
    {
        public bool AccessCellName;
        /// <summary>
        /// CellObjName, Text and FontName start as empty strings and must stay non-null.
        /// WriteVersion1 reads their Length and Copy passes them to String.Copy, and both throw on
        /// null.
        /// </summary>
        public string CellObjName;
        public bool Vertical;
        public string Text;
        public string FontName;
        public float SizeInPoints;
        public FontStyle FontStyle;
        /// <summary>
        /// Stored as a single Int32 from ToArgb, so only the colour value survives a save, not a
        /// known-colour name.
        /// </summary>
        public Color FontColor;
        public float MarginLeft;
        public float MarginRight;
        public float MarginTop;
        public float MarginBottom;
        public float CharSpace;
        public float LineSpace;
        /// <summary>
        /// TextAlignment, LineAlignment, FontStyle and HatchStyle are stored as their Int32 values,
        /// so renumbering an enum member changes how existing files read back.
        /// </summary>
        public TextAlignment TextAlignment;
        public LineAlignment LineAlignment;
        /// <summary>
        /// A new cell has NoneHatchStyle true, FillHatchStyle false and a Horizontal pattern. The
        /// two flags are stored independently, and this class does not keep them exclusive.
        /// </summary>
        public bool NoneHatchStyle;
        public bool FillHatchStyle;
        public HatchStyle HatchStyle;
        public Color HatchForeColor;
        public Color HatchBackColor;
        /// <summary>
        /// A single byte, so values run from 0 to 255; new cells start at 255.
        /// </summary>
        public byte Transparency;
        public TblLine LeftLine;
        public TblLine RightLine;
        public TblLine TopLine;
        public TblLine BottomLine;
        /// <summary>
        /// The four corner radii are written between the edge lines and the corner lines, so they
        /// sit in the middle of the line data in the stream.
        /// </summary>
        public float LeftTopRadius;
        public float RightTopRadius;
        public float RightBottomRadius;
        public float LeftBottomRadius;
        public TblLine LeftTopLine;
        public TblLine RightTopLine;
        public TblLine RightBottomLine;
        public TblLine LeftBottomLine;
        public TblLine SlantLB2RT;
        public TblLine SlantLT2RB;
        public bool DisableSlantWhenNoStr;
        public bool CombineLeft;
        public bool CombineRight;
        public bool CombineTop;
        public bool CombineBottom;


        /// <summary>
        /// Allocates every TblLine field, because ReadVersion1 calls Read on these existing objects
        /// and Copy copies them. Numeric fields such as SizeInPoints, the margins and the radii
        /// stay at 0.
        /// </summary>
        public TblCell()
        {
            this.CellObjName=String.Empty;
            this.Text = String.Empty;
            this.FontName = String.Empty;
            this.FontColor = Color.Black;
            this.TextAlignment = TextAlignment.Left;
            this.LineAlignment = LineAlignment.Top;
            this.NoneHatchStyle = true;
            this.FillHatchStyle = false;
            this.HatchStyle = HatchStyle.Horizontal;
            this.HatchForeColor = Color.Black;
            this.HatchBackColor = Color.White;
            this.Transparency = 255;
            this.LeftLine = new TblLine();
            this.RightLine = new TblLine();
            this.TopLine = new TblLine();
            this.BottomLine = new TblLine();
            // The edge lines keep the TblLine defaults, while the four corner lines and both
            // diagonals are switched off with NoLine.
            this.LeftTopLine = new TblLine();
            this.LeftTopLine.NoLine = true;
            this.RightTopLine = new TblLine();
            this.RightTopLine.NoLine = true;
            this.RightBottomLine = new TblLine();
            this.RightBottomLine.NoLine = true;
            this.LeftBottomLine = new TblLine();
            this.LeftBottomLine.NoLine = true;
            this.SlantLB2RT = new TblLine();
            this.SlantLB2RT.NoLine = true;
            this.SlantLT2RB = new TblLine();
            this.SlantLT2RB.NoLine = true;
        }

        /// <summary>
        /// Only FileVersion.Version1 has a case. For any other value the method returns without
        /// writing anything.
        /// </summary>
        public void Write(BinaryWriter binWriter, FileVersion version)
        {
            switch (version)
            {
                case FileVersion.Version1:
                    {
                        WriteVersion1(binWriter);
                        break;
                    }
            }
        }
        private void WriteVersion1(BinaryWriter binWriter)
        {
            // The nested TblLine writes always receive Version1, which ties the line layout to
            // this cell layout.
            FileVersion version = FileVersion.Version1;
            binWriter.Write(this.AccessCellName);
            // The prefix is the character count, not a byte count. For example, "Total" writes the
            // int 5 followed by its 5 characters. ReadVersion1 reads it back with ReadChars using
            // that same count.
            binWriter.Write(this.CellObjName.Length);
            // ToCharArray goes through the writer's text encoding, so the reader must use the same
            // encoding. An empty string writes the count 0 and no characters.
            binWriter.Write(this.CellObjName.ToCharArray());
            binWriter.Write(this.Vertical);
            binWriter.Write(this.Text.Length);
            binWriter.Write(this.Text.ToCharArray());
            binWriter.Write(this.FontName.Length);
            binWriter.Write(this.FontName.ToCharArray());
            binWriter.Write(this.SizeInPoints);
            // FontStyle is a flags enum, so a combination such as Bold with Italic is stored as
            // one Int32 with both bits set.
            binWriter.Write((Int32)this.FontStyle);
            binWriter.Write(this.FontColor.ToArgb());
            binWriter.Write(this.MarginLeft);
            binWriter.Write(this.MarginRight);
            binWriter.Write(this.MarginTop);
            binWriter.Write(this.MarginBottom);
            binWriter.Write(this.CharSpace);
            binWriter.Write(this.LineSpace);
            binWriter.Write((Int32)this.TextAlignment);
            binWriter.Write((Int32)this.LineAlignment);
            binWriter.Write(this.NoneHatchStyle);
            binWriter.Write(this.FillHatchStyle);
            binWriter.Write((Int32)this.HatchStyle);
            binWriter.Write(this.HatchForeColor.ToArgb());
            binWriter.Write(this.HatchBackColor.ToArgb());
            // Written as one byte, which ReadVersion1 reads back with ReadByte.
            binWriter.Write(this.Transparency);
            // Each TblLine writes its own fields here in the order left, right, top, bottom;
            // TblLine decides how many bytes each takes.
            this.LeftLine.Write(binWriter, version);
            this.RightLine.Write(binWriter, version);
            this.TopLine.Write(binWriter, version);
            this.BottomLine.Write(binWriter, version);
            binWriter.Write(this.LeftTopRadius);
            binWriter.Write(this.RightTopRadius);
            binWriter.Write(this.RightBottomRadius);
            binWriter.Write(this.LeftBottomRadius);
            this.LeftTopLine.Write(binWriter, version);
            this.RightTopLine.Write(binWriter, version);
            this.RightBottomLine.Write(binWriter, version);
            this.LeftBottomLine.Write(binWriter, version);
            // The diagonals are written after the four corner lines. ReadVersion1 reads them in the
            // same order.
            this.SlantLB2RT.Write(binWriter, version);
            this.SlantLT2RB.Write(binWriter, version);
            // These five booleans take one byte each and close the cell record, so the next record
            // in the stream starts right after CombineBottom.
            binWriter.Write(this.DisableSlantWhenNoStr);
            binWriter.Write(this.CombineLeft);
            binWriter.Write(this.CombineRight);
            binWriter.Write(this.CombineTop);
            binWriter.Write(this.CombineBottom);
        }
        /// <summary>
        /// Overwrites this instance in place rather than returning a new one, so any values already
        /// in the cell are replaced. For versions other than Version1 nothing is read and the
        /// stream position does not move.
        /// </summary>
        public void Read(BinaryReader binReader, FileVersion version)
        {
            switch (version)
            {
                case FileVersion.Version1:
                    {
                        ReadVersion1(binReader);
                        break;
                    }
            }
        }
        /// <summary>
        /// Must read fields in exactly the order WriteVersion1 writes them, since the format has no
        /// tags or field sizes. Any change to one method has to be mirrored in the other, or every
        /// later field is misread.
        /// </summary>
        private void ReadVersion1(BinaryReader binReader)
        {
            // The nested TblLine reads use Version1 to match the writes in WriteVersion1.
            FileVersion version = FileVersion.Version1;
            this.AccessCellName = binReader.ReadBoolean();
            // The Int32 count is read before the characters because it is an argument to
            // ReadChars. A count of 0 gives an empty string, and a negative count makes ReadChars
            // throw. If the stream ends early, ReadChars returns fewer characters than requested.
            this.CellObjName = new string(binReader.ReadChars(binReader.ReadInt32()));
            this.Vertical = binReader.ReadBoolean();
            this.Text = new string(binReader.ReadChars(binReader.ReadInt32()));
            this.FontName = new string(binReader.ReadChars(binReader.ReadInt32()));
            this.SizeInPoints = binReader.ReadSingle();
            this.FontStyle = (FontStyle)binReader.ReadInt32();
            // Color.FromArgb restores the ARGB value but not a known-colour name. A cell saved
            // with Color.Black therefore reads back with the same ToArgb() value but does not
            // compare equal to Color.Black.
            this.FontColor = Color.FromArgb(binReader.ReadInt32());
            this.MarginLeft = binReader.ReadSingle();
            this.MarginRight = binReader.ReadSingle();
            this.MarginTop = binReader.ReadSingle();
            this.MarginBottom = binReader.ReadSingle();
            this.CharSpace = binReader.ReadSingle();
            this.LineSpace = binReader.ReadSingle();
            this.TextAlignment = (TextAlignment)binReader.ReadInt32();
            this.LineAlignment = (LineAlignment)binReader.ReadInt32();
            this.NoneHatchStyle = binReader.ReadBoolean();
            this.FillHatchStyle = binReader.ReadBoolean();
            this.HatchStyle = (HatchStyle)binReader.ReadInt32();
            this.HatchForeColor = Color.FromArgb(binReader.ReadInt32());
            this.HatchBackColor = Color.FromArgb(binReader.ReadInt32());
            this.Transparency = binReader.ReadByte();
            // Read fills the TblLine objects the constructor created; a null line field here would
            // throw.
            this.LeftLine.Read(binReader, version);
            this.RightLine.Read(binReader, version);
            this.TopLine.Read(binReader, version);
            this.BottomLine.Read(binReader, version);
            // The radii are read at this point, between the edge lines and the corner lines,
            // matching their position in WriteVersion1.
            this.LeftTopRadius = binReader.ReadSingle();
            this.RightTopRadius = binReader.ReadSingle();
            this.RightBottomRadius = binReader.ReadSingle();
            this.LeftBottomRadius = binReader.ReadSingle();
            this.LeftTopLine.Read(binReader, version);
            this.RightTopLine.Read(binReader, version);
            this.RightBottomLine.Read(binReader, version);
            this.LeftBottomLine.Read(binReader, version);
            this.SlantLB2RT.Read(binReader, version);
            this.SlantLT2RB.Read(binReader, version);
            this.DisableSlantWhenNoStr = binReader.ReadBoolean();
            this.CombineLeft = binReader.ReadBoolean();
            this.CombineRight = binReader.ReadBoolean();
            this.CombineTop = binReader.ReadBoolean();
            this.CombineBottom = binReader.ReadBoolean();
        }
        /// <summary>
        /// Makes a deep copy. Value-type fields are assigned, strings are duplicated with
        /// String.Copy, and every TblLine is replaced with TblLine.Copy, so editing the copy's
        /// lines leaves src untouched. A null src throws NullReferenceException at the first field
        /// access. The TblLine objects made by new TblCell() are discarded as the copies are
        /// assigned.
        /// </summary>
        public static TblCell Copy(TblCell src)
        {
            TblCell res = new TblCell();
            res.AccessCellName = src.AccessCellName;
            res.CellObjName = String.Copy(src.CellObjName);
            res.Vertical = src.Vertical;
            res.Text = String.Copy(src.Text);
            res.FontName = String.Copy(src.FontName);
            res.SizeInPoints = src.SizeInPoints;
            res.FontStyle = src.FontStyle;
            res.FontColor = src.FontColor;
            res.MarginLeft = src.MarginLeft;
            res.MarginRight = src.MarginRight;
            res.MarginTop = src.MarginTop;
            res.MarginBottom = src.MarginBottom;
            res.CharSpace = src.CharSpace;
            res.LineSpace = src.LineSpace;
            res.TextAlignment = src.TextAlignment;
            res.LineAlignment = src.LineAlignment;
            res.NoneHatchStyle = src.NoneHatchStyle;
            res.FillHatchStyle = src.FillHatchStyle;
            res.HatchStyle = src.HatchStyle;
            res.HatchForeColor = src.HatchForeColor;
            res.HatchBackColor = src.HatchBackColor;
            res.Transparency = src.Transparency;
            res.LeftLine = TblLine.Copy(src.LeftLine);
            res.RightLine = TblLine.Copy(src.RightLine);
            res.TopLine = TblLine.Copy(src.TopLine);
            res.BottomLine = TblLine.Copy(src.BottomLine);
            res.LeftTopRadius = src.LeftTopRadius;
            res.RightTopRadius = src.RightTopRadius;
            res.RightBottomRadius = src.RightBottomRadius;
            res.LeftBottomRadius = src.LeftBottomRadius;
            res.LeftTopLine = TblLine.Copy(src.LeftTopLine);
            res.RightTopLine = TblLine.Copy(src.RightTopLine);
            res.RightBottomLine = TblLine.Copy(src.RightBottomLine);
            res.LeftBottomLine = TblLine.Copy(src.LeftBottomLine);
            res.SlantLB2RT = TblLine.Copy(src.SlantLB2RT);
            res.SlantLT2RB = TblLine.Copy(src.SlantLT2RB);
            res.DisableSlantWhenNoStr = src.DisableSlantWhenNoStr;
            res.CombineLeft = src.CombineLeft;
            res.CombineRight = src.CombineRight;
            res.CombineTop = src.CombineTop;
            res.CombineBottom = src.CombineBottom;
            return res;
        }
    }
}
