/*
 * Builds one 3000 by 2000 PDF page of ST-segment trend charts and appends it to the given
 * document. Every position is a fraction of the page size: four columns and four horizontal bands
 * form a grid of frames drawn by Rechthoekje. The top three bands get a +5 to -5 scale and the
 * twelve lead names, and the bottom band gets a 0 to 250 scale and the FREQ, Watt/sec and RR
 * headings. Patient text from MyEcgFileIO and MainForm fills the lower right corner. STGraphs then
 * draws onto the same page before it is added, and progressBar1 advances between the stages.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using dbAutoTrack.PDFWriter;
using dbAutoTrack.PDFWriter.Graphics;

namespace Ecg
{
	public partial class PDFForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Draws the fixed layout first, then hands the page to STGraphs, and adds the page to doc
		/// only as the last step.
		/// </summary>
		private void PrintPDF_ST(dbAutoTrack.PDFWriter.Document doc, int mode)
		{
			float Width, Height;

			//Instantiate a new page
			dbAutoTrack.PDFWriter.Page PDFPage = new dbAutoTrack.PDFWriter.Page(3000f, 2000f);
			//Get ref to Page's graphics area
			dbAutoTrack.PDFWriter.Graphics.PDFGraphics gfx = PDFPage.Graphics;
			//Create a new PDFFont object
			dbAutoTrack.PDFWriter.PDFFont font = new dbAutoTrack.PDFWriter.PDFFont(new Font("Arial", (float)12), true);

			// Lets the form handle pending window messages, such as repainting the progress bar,
			// before the drawing work starts.
			System.Windows.Forms.Application.DoEvents();

			float XPos;

			// Width and Height are read back from the page, so every later coordinate follows from
			// the 3000 by 2000 size given above.
			Width = PDFPage.Width;
			Height = PDFPage.Height;

			float gridSize, colDist;
			float gridTop;

			float gridWidth, gridHeight, gridShift;
			gridWidth = Width;
			gridHeight = Height;
			colDist = gridWidth/4f-gridWidth/36f;
			gridShift = (colDist/8.0f);


			float Row = 0;
			float row = 0;
			float row2 = 0;
			float row3 = 0;
			float width, height;
			width = gridWidth;
			height = gridHeight;

			XPos = (gridWidth/36f);
			gridTop = height/35f - 4.0f;
			// With a height of 2000 this gives gridSize = 40, and each band is 10 gridSize tall,
			// which is 400 units.
			gridSize = height/50f;
			// Band centres for a height of 2000: Row = 250 + 95.24 = 345.24, row = 750 + 47.62 =
			// 797.62, row2 = 1250 + 31.75 = 1281.75 and row3 = 1750 + 23.81 = 1773.81.
			Row = height /8f + height/21f;
			row = height * 3f/8f + height/42f;
			row2 = height * 5f/8f + height/63f;
			row3 = height * 7f/8f + height/84f;


			//now drawing the nice elements

			gfx.DrawString(Width*4.0f/10f, Height/33f, "ST SEGMENTS / MINUTES", font, 36);

			//margin1
			float margin1 = gridSize*11.0f/20.0f;


			// Eleven labels, one gridSize apart, run from Row - 5 * gridSize to Row + 5 *
			// gridSize, so they cover the 10 gridSize height of the band's frames.
			gfx.DrawString( 10.0f, Row + margin1 - gridSize*5.0f, "+5", font, 18);
			gfx.DrawString( 10.0f, Row + margin1 - gridSize*4.0f, "+4", font, 18);
			gfx.DrawString( 10.0f, Row + margin1 - gridSize*3.0f, "+3", font, 18);
			gfx.DrawString( 10.0f, Row + margin1 - gridSize*2.0f, "+2", font, 18);
			gfx.DrawString( 10.0f, Row + margin1 - gridSize*1.0f, "+1", font, 18);
			gfx.DrawString( 10.0f, Row + margin1, "+0", font, 18);
			gfx.DrawString( 10.0f, Row + margin1 + gridSize*1.0f, "-1", font, 18);
			gfx.DrawString( 10.0f, Row + margin1 + gridSize*2.0f, "-2", font, 18);
			gfx.DrawString( 10.0f, Row + margin1 + gridSize*3.0f, "-3", font, 18);
			gfx.DrawString( 10.0f, Row + margin1 + gridSize*4.0f, "-4", font, 18);
			gfx.DrawString( 10.0f, Row + margin1 + gridSize*5.0f, "-5", font, 18);

			gfx.DrawString( 10.0f, row + margin1 - gridSize*5.0f, "+5", font, 18);
			gfx.DrawString( 10.0f, row + margin1 - gridSize*4.0f, "+4", font, 18);
			gfx.DrawString( 10.0f, row + margin1 - gridSize*3.0f, "+3", font, 18);
			gfx.DrawString( 10.0f, row + margin1 - gridSize*2.0f, "+2", font, 18);
			gfx.DrawString( 10.0f, row + margin1 - gridSize*1.0f, "+1", font, 18);
			gfx.DrawString( 10.0f, row + margin1, "+0", font, 18);
			gfx.DrawString( 10.0f, row + margin1 + gridSize*1.0f, "-1", font, 18);
			gfx.DrawString( 10.0f, row + margin1 + gridSize*2.0f, "-2", font, 18);
			gfx.DrawString( 10.0f, row + margin1 + gridSize*3.0f, "-3", font, 18);
			gfx.DrawString( 10.0f, row + margin1 + gridSize*4.0f, "-4", font, 18);
			gfx.DrawString( 10.0f, row + margin1 + gridSize*5.0f, "-5", font, 18);

			gfx.DrawString( 10.0f, row2 + margin1 - gridSize*5.0f, "+5", font, 18);
			gfx.DrawString( 10.0f, row2 + margin1 - gridSize*4.0f, "+4", font, 18);
			gfx.DrawString( 10.0f, row2 + margin1 - gridSize*3.0f, "+3", font, 18);
			gfx.DrawString( 10.0f, row2 + margin1 - gridSize*2.0f, "+2", font, 18);
			gfx.DrawString( 10.0f, row2 + margin1 - gridSize*1.0f, "+1", font, 18);
			gfx.DrawString( 10.0f, row2 + margin1, "+0", font, 18);
			gfx.DrawString( 10.0f, row2 + margin1 + gridSize*1.0f, "-1", font, 18);
			gfx.DrawString( 10.0f, row2 + margin1 + gridSize*2.0f, "-2", font, 18);
			gfx.DrawString( 10.0f, row2 + margin1 + gridSize*3.0f, "-3", font, 18);
			gfx.DrawString( 10.0f, row2 + margin1 + gridSize*4.0f, "-4", font, 18);
			gfx.DrawString( 10.0f, row2 + margin1 + gridSize*5.0f, "-5", font, 18);


			gridTop += gridSize*10.0f;
			// The bottom band uses the same eleven positions, but each gridSize step is worth 25,
			// running from 250 down to 0, instead of 1 as in the three bands above.
			gfx.DrawString( 10.0f, row3 + margin1 - gridSize*5.0f, "250", font, 18);
			gfx.DrawString( 10.0f, row3 + margin1 - gridSize*4.0f, "225", font, 18);
			gfx.DrawString( 10.0f, row3 + margin1 - gridSize*3.0f, "200", font, 18);
			gfx.DrawString( 10.0f, row3 + margin1 - gridSize*2.0f, "175", font, 18);
			gfx.DrawString( 10.0f, row3 + margin1 - gridSize*1.0f, "150", font, 18);
			gfx.DrawString( 10.0f, row3 + margin1 - gridSize*0.0f, "125", font, 18);
			gfx.DrawString( 10.0f, row3 + margin1 + gridSize*1.0f, "100", font, 18);
			gfx.DrawString( 10.0f, row3 + margin1 + gridSize*2.0f, " 75", font, 18);
			gfx.DrawString( 10.0f, row3 + margin1 + gridSize*3.0f, " 50", font, 18);
			gfx.DrawString( 10.0f, row3 + margin1 + gridSize*4.0f, " 25", font, 18);
			gfx.DrawString( 10.0f, row3 + margin1 + gridSize*5.0f, "  0", font, 18);


			// Rechthoekje takes the page, the left x and two y limits; for Row these are 345.24 -
			// 200 + 20 = 165.24 and 565.24. The same call shape repeats for every band.
			Rechthoekje(PDFPage, XPos, Row - gridSize*5.0f + gridSize/2.0f, Row + gridSize*5.0f + gridSize/2.0f);
			Rechthoekje(PDFPage, XPos, row - gridSize*5.0f + gridSize/2.0f, row + gridSize*5.0f + gridSize/2.0f);
			Rechthoekje(PDFPage, XPos, row2 - gridSize*5.0f + gridSize/2.0f, row2 + gridSize*5.0f + gridSize/2.0f);
			Rechthoekje(PDFPage, XPos, row3 - gridSize*5.0f + gridSize/2.0f, row3 + gridSize*5.0f + gridSize/2.0f);

			// ProgressBar.Value throws when set above Maximum, so these unconditional steps rely
			// on the caller leaving room for them.
			progressBar1.Value += 1;

			// The column origins are XPos plus 0, 1/4, 1/2 and 3/4 of the width, which gives x =
			// 83.33, 833.33, 1583.33 and 2333.33 on this page.
			XPos = (gridWidth/36f) + gridWidth/4;

			Rechthoekje(PDFPage, XPos, Row - gridSize*5.0f + gridSize/2.0f, Row + gridSize*5.0f + gridSize/2.0f);
			Rechthoekje(PDFPage, XPos, row - gridSize*5.0f + gridSize/2.0f, row + gridSize*5.0f + gridSize/2.0f);
			Rechthoekje(PDFPage, XPos, row2 - gridSize*5.0f + gridSize/2.0f, row2 + gridSize*5.0f + gridSize/2.0f);
			Rechthoekje(PDFPage, XPos, row3 - gridSize*5.0f + gridSize/2.0f, row3 + gridSize*5.0f + gridSize/2.0f);
		
			progressBar1.Value += 1;
		
			XPos = (gridWidth/36f) + gridWidth/2;

			Rechthoekje(PDFPage, XPos, Row - gridSize*5.0f + gridSize/2.0f, Row + gridSize*5.0f + gridSize/2.0f);
			Rechthoekje(PDFPage, XPos, row - gridSize*5.0f + gridSize/2.0f, row + gridSize*5.0f + gridSize/2.0f);
			Rechthoekje(PDFPage, XPos, row2 - gridSize*5.0f + gridSize/2.0f, row2 + gridSize*5.0f + gridSize/2.0f);
			Rechthoekje(PDFPage, XPos, row3 - gridSize*5.0f + gridSize/2.0f, row3 + gridSize*5.0f + gridSize/2.0f);

			progressBar1.Value += 1;

			XPos = (gridWidth/36f) + gridWidth*3.0f/4;

			// The fourth column gets no row3 frame; the patient text starting at x = 2250, y =
			// 1588 is drawn in that space.
			Rechthoekje(PDFPage, XPos, Row - gridSize*5.0f + gridSize/2.0f, Row + gridSize*5.0f + gridSize/2.0f);
			Rechthoekje(PDFPage, XPos, row - gridSize*5.0f + gridSize/2.0f, row + gridSize*5.0f + gridSize/2.0f);
			Rechthoekje(PDFPage, XPos, row2 - gridSize*5.0f + gridSize/2.0f, row2 + gridSize*5.0f + gridSize/2.0f);

			progressBar1.Value += 1;

			XPos = (gridWidth/36f);
		
			// The lead names sit at x = 375, 1125, 1875 and 2625 and at y = 200, 666.67 and
			// 1166.67, each just inside the top edge of its band (165.24, 617.62 and 1101.75).
			gfx.DrawString( (float)gridWidth/8.0f, (float)gridHeight/10.0f, "I", font, 22);
			gfx.DrawString( (float)gridWidth/8.0f, (float)gridHeight*4.0f/12.0f, "II", font, 22);
			gfx.DrawString( (float)gridWidth/8.0f, (float)gridHeight*7.0f/12.0f, "III", font, 22);
	
			gfx.DrawString( (float)gridWidth*3.0f/8.0f, (float)gridHeight/10.0f, "AVR", font, 22);
			gfx.DrawString( (float)gridWidth*3.0f/8.0f, (float)gridHeight*4.0f/12.0f, "AVL", font, 22);
			gfx.DrawString( (float)gridWidth*3.0f/8.0f, (float)gridHeight*7.0f/12.0f, "AVF", font, 22);
	
			gfx.DrawString( (float)gridWidth*5.0f/8.0f, (float)gridHeight/10.0f, "V1", font, 22);
			gfx.DrawString( (float)gridWidth*5.0f/8.0f, (float)gridHeight*4.0f/12.0f, "V2", font, 22);
			gfx.DrawString( (float)gridWidth*5.0f/8.0f, (float)gridHeight*7.0f/12.0f, "V3", font, 22);

			gfx.DrawString( (float)gridWidth*7.0f/8.0f, (float)gridHeight/10.0f, "V4", font, 22);
			gfx.DrawString( (float)gridWidth*7.0f/8.0f, (float)gridHeight*4.0f/12.0f, "V5", font, 22);
			gfx.DrawString( (float)gridWidth*7.0f/8.0f, (float)gridHeight*7.0f/12.0f, "V6", font, 22);

			// width = 3000 - 83.33 = 2916.67, so each axis tick below is 145.83 apart, and each
			// group of five ticks (0 to 40) spans about 729 units, one column.
			width = (gridWidth-XPos);

			// All time-axis labels are placed on the top edge of the first band, Row - 5 *
			// gridSize = 145.24.
			gfx.DrawString( (float)XPos, (float)Row - gridSize*5.0f, " 0", font, 22);
			gfx.DrawString( (float)XPos + width*1f/20f, (float)Row - gridSize*5.0f, "10", font, 22);
			gfx.DrawString( (float)XPos + width*2f/20f, (float)Row - gridSize*5.0f, "20", font, 22);
			gfx.DrawString( (float)XPos + width*3f/20f, (float)Row - gridSize*5.0f, "30", font, 22);
			gfx.DrawString( (float)XPos + width*4f/20f, (float)Row - gridSize*5.0f, "40", font, 22);

			gfx.DrawString( (float)XPos + width*5f/20f, (float)Row - gridSize*5.0f, " 0", font, 22);
			gfx.DrawString( (float)XPos + width*6f/20f, (float)Row - gridSize*5.0f, "10", font, 22);
			gfx.DrawString( (float)XPos + width*7f/20f, (float)Row - gridSize*5.0f, "20", font, 22);
			gfx.DrawString( (float)XPos + width*8f/20f, (float)Row - gridSize*5.0f, "30", font, 22);
			gfx.DrawString( (float)XPos + width*9f/20f, (float)Row - gridSize*5.0f, "40", font, 22);

			gfx.DrawString( (float)XPos + width*10f/20f, (float)Row - gridSize*5.0f, " 0", font, 22);
			gfx.DrawString( (float)XPos + width*11f/20f, (float)Row - gridSize*5.0f, "10", font, 22);
			gfx.DrawString( (float)XPos + width*12f/20f, (float)Row - gridSize*5.0f, "20", font, 22);
			gfx.DrawString( (float)XPos + width*13f/20f, (float)Row - gridSize*5.0f, "30", font, 22);
			gfx.DrawString( (float)XPos + width*14f/20f, (float)Row - gridSize*5.0f, "40", font, 22);

			gfx.DrawString( (float)XPos + width*15f/20f, (float)Row - gridSize*5.0f, " 0", font, 22);
			gfx.DrawString( (float)XPos + width*16f/20f, (float)Row - gridSize*5.0f, "10", font, 22);
			gfx.DrawString( (float)XPos + width*17f/20f, (float)Row - gridSize*5.0f, "20", font, 22);
			gfx.DrawString( (float)XPos + width*18f/20f, (float)Row - gridSize*5.0f, "30", font, 22);
			gfx.DrawString( (float)XPos + width*19f/20f, (float)Row - gridSize*5.0f, "40", font, 22);

			// The headings are placed on the top edge of the bottom band (row3 - 200 = 1573.81),
			// at x = 265.6, 934 and 1602.4, one in each of the first three columns.
			gfx.DrawString( (float)XPos + width*3f/48f, (float)row3 - gridSize*5.0f, "FREQ", font, 28);
			gfx.DrawString( (float)XPos + width*14f/48f, (float)row3 - gridSize*5.0f, "Watt/sec", font, 28);
			gfx.DrawString( (float)XPos + width*25f/48f, (float)row3 - gridSize*5.0f, "RR", font, 28);
		
			gfx.DrawString( Width*3.0f/4.0f, Height*27.0f/34f, "PATIENT: ", font, 36);
			// The name parts are trimmed before they are joined; the birth date and dossier values
			// are inserted as they are.
			gfx.DrawString( Width*3.0f/4.0f, Height*28.0f/34f, MyEcgFileIO.PatientName.Trim() + " " +
															   MyEcgFileIO.PatientFirstName.Trim() + "  " +
															   MyEcgFileIO.PatientBirthDate    + "  " +
															   MyEcgFileIO.PatientDossier, font, 36);
			gfx.DrawString( Width*3.0f/4.0f, Height*32.0f/34f, MyEcgFileIO.SG15 + "  " + MainForm.GlobalRecordDate, font, 36);

			// The footer text is placed in the bottom right corner, at 84% of the width and 33/34
			// of the height.
			gfx.DrawString( Width*42f/50f, Height*33f/34f, "http://www.ecgsoftware.example", font, 18);

			progressBar1.Value += 1;
		
			int thickness;
			RGBColor cont;

			Color Mycolor;
			// Color.FromArgb(int) reads the stored setting as one packed 32-bit ARGB value, which
			// is then wrapped in the PDF library's RGBColor type.
			Mycolor = Color.FromArgb(MainForm.PDFGridColor);
			cont = new dbAutoTrack.PDFWriter.Graphics.RGBColor(Mycolor);
			thickness = MainForm.PDFGridThickness;

			// This step is taken only while the value is below 98, which keeps this last increment
			// from pushing the bar past its end.
			if(progressBar1.Value < 98) progressBar1.Value += 1;

			// STGraphs draws on the same page after the frames and labels, so its output is laid
			// over them.
			STGraphs(PDFPage);

			doc.Pages.Add(PDFPage);
		}
	}
}
