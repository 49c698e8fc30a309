// Stand-in for dbAutoTrack.PDFWriter, a commercial PDF library that can't be had here:
// only the members that PDFForm calls.
namespace dbAutoTrack.PDFWriter
{
	using System.Collections.Generic;
	using System.IO;

	public enum LineStyle { Solid, None }

	public enum Encryption { RC4_128 }

	public class SecurityManager
	{
		public Encryption Encryption;
		public string OwnerPassword;
		public string UserPassword;
		public bool AllowCopy;
		public bool AllowEdit;
		public bool AllowPrint;
	}

	public class PDFFont
	{
		public PDFFont(System.Drawing.Font font, bool embed) { }
	}

	public class Page
	{
		public Page(float width, float height) { Width = width; Height = height; Graphics = new Graphics.PDFGraphics(); }
		public float Width { get; }
		public float Height { get; }
		public Graphics.PDFGraphics Graphics { get; }
	}

	public class Document
	{
		public string Title;
		public string Author;
		public string Creator;
		public SecurityManager SecurityManager;
		public List<Page> Pages { get; } = new List<Page>();
		public void Generate(Stream stream) { }
	}
}

namespace dbAutoTrack.PDFWriter.Graphics
{
	public enum GraphicsMode { DrawAndFill }

	public class PDFColor
	{
		public static readonly PDFColor Black = new RGBColor(System.Drawing.Color.Black);
		public static readonly PDFColor Red = new RGBColor(System.Drawing.Color.Red);
		public static readonly PDFColor Blue = new RGBColor(System.Drawing.Color.Blue);
	}

	public class RGBColor : PDFColor
	{
		public RGBColor(System.Drawing.Color color) { }
	}

	public class PDFGraphics
	{
		public void DrawLine(float x1, float y1, float x2, float y2, float width, LineStyle style, PDFColor color) { }
		public void DrawLine(float x1, float y1, float x2, float y2, LineStyle style, PDFColor color) { }
		public void DrawLine(float x1, float y1, float x2, float y2, PDFColor color) { }
		public void DrawString(float x, float y, string text, PDFFont font, float size) { }
		public void DrawRectangle(float x, float y, float width, float height, PDFColor stroke, PDFColor fill, GraphicsMode mode) { }
		public void EndLayer() { }
	}
}
