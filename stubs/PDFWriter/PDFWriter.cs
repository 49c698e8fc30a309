// Stand-in for dbAutoTrack.PDFWriter, a commercial PDF library that can't be had here:
// only the members that PDFForm calls, handing the work on to PDFsharp. A page is drawn on
// before it is added, so its Graphics records the drawing and Generate replays it.
// Units are points, origin top left, y down; a string's y is its baseline.
namespace dbAutoTrack.PDFWriter
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using PdfSharp.Drawing;
	using PdfSharp.Fonts;
	using PdfSharp.Pdf;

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
		internal readonly string Family;

		public PDFFont(System.Drawing.Font font, bool embed) { Family = font.Name; }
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

		static Document()
		{
			// PDFsharp finds no fonts of its own outside Windows.
			if (Environment.OSVersion.Platform == PlatformID.Unix) GlobalFontSettings.FontResolver = new LiberationSans();
		}

		public void Generate(Stream stream)
		{
			PdfDocument pdf = new PdfDocument();
			pdf.Info.Title = Title;
			pdf.Info.Author = Author;
			pdf.Info.Creator = Creator;
			if (SecurityManager != null)
			{
				pdf.SecurityHandler.SetEncryptionToV2With128Bits();
				pdf.SecuritySettings.OwnerPassword = SecurityManager.OwnerPassword;
				pdf.SecuritySettings.UserPassword = SecurityManager.UserPassword;
				pdf.SecuritySettings.PermitExtractContent = SecurityManager.AllowCopy;
				pdf.SecuritySettings.PermitModifyDocument = SecurityManager.AllowEdit;
				pdf.SecuritySettings.PermitPrint = SecurityManager.AllowPrint;
			}
			foreach (Page page in Pages)
			{
				PdfPage pdfPage = pdf.AddPage();
				pdfPage.Width = XUnit.FromPoint(page.Width);
				pdfPage.Height = XUnit.FromPoint(page.Height);
				using (XGraphics gfx = XGraphics.FromPdfPage(pdfPage))
				{
					foreach (Action<XGraphics> draw in page.Graphics.Drawing) draw(gfx);
				}
			}
			pdf.Save(stream, false);
		}

		/// <summary>
		/// Every family as Liberation Sans, which has Arial's metrics.
		/// </summary>
		class LiberationSans : IFontResolver
		{
			public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
			{
				return new FontResolverInfo("LiberationSans-" + (bold ? "Bold" : "") + (italic ? "Italic" : "") + (bold || italic ? "" : "Regular"));
			}

			public byte[] GetFont(string faceName)
			{
				return File.ReadAllBytes("/usr/share/fonts/truetype/liberation2/" + faceName + ".ttf");
			}
		}
	}
}

namespace dbAutoTrack.PDFWriter.Graphics
{
	using System;
	using System.Collections.Generic;
	using PdfSharp.Drawing;

	public enum GraphicsMode { DrawAndFill }

	public class PDFColor
	{
		public static readonly PDFColor Black = new RGBColor(System.Drawing.Color.Black);
		public static readonly PDFColor Red = new RGBColor(System.Drawing.Color.Red);
		public static readonly PDFColor Blue = new RGBColor(System.Drawing.Color.Blue);

		internal XColor Colour;
	}

	public class RGBColor : PDFColor
	{
		// Only the RGB: stored colours may come without alpha.
		public RGBColor(System.Drawing.Color color) { Colour = XColor.FromArgb(color.R, color.G, color.B); }
	}

	public class PDFGraphics
	{
		internal readonly List<Action<XGraphics>> Drawing = new List<Action<XGraphics>>();

		public void DrawLine(float x1, float y1, float x2, float y2, float width, LineStyle style, PDFColor color)
		{
			XPen pen = new XPen(color.Colour, width);
			Drawing.Add(g => g.DrawLine(pen, x1, y1, x2, y2));
		}

		public void DrawLine(float x1, float y1, float x2, float y2, LineStyle style, PDFColor color)
		{
			DrawLine(x1, y1, x2, y2, 1, style, color);
		}

		public void DrawLine(float x1, float y1, float x2, float y2, PDFColor color)
		{
			DrawLine(x1, y1, x2, y2, 1, LineStyle.Solid, color);
		}

		public void DrawString(float x, float y, string text, PDFFont font, float size)
		{
			Drawing.Add(g => g.DrawString(text, new XFont(font.Family, size), XBrushes.Black, x, y, XStringFormats.BaseLineLeft));
		}

		public void DrawRectangle(float x, float y, float width, float height, PDFColor stroke, PDFColor fill, GraphicsMode mode)
		{
			Drawing.Add(g => g.DrawRectangle(new XPen(stroke.Colour), new XSolidBrush(fill.Colour), x, y, width, height));
		}

		/// <summary>
		/// Layers are not kept apart: what is drawn after it goes on the same page as before.
		/// </summary>
		public void EndLayer() { }
	}
}
