/*
 * Collects patient data and records from a serial recorder into MyEcgFileIO, drawing the growing
 * block on the left panel. A 100 ms Windows Forms timer does all port work on the UI thread: it
 * assembles frames, stores them at index Teller and, at 3000, calls SaveBlock, which ends a
 * one-block recording or re-enables the button as Stop. timer1.Enabled is the running flag; Finish
 * keeps the file and sets MainForm.Ready, while Cancel deletes it.
 */
namespace Ecg
{
	using System;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;

	/// <summary>
	/// The record screen. It takes the patient's data into the MainForm.Patient* statics and
	/// records from the recorder on MainForm.CMPRT (115200 baud), which sends 300 frames a second,
	/// each ':' and eight UInt16 little-endian samples of I, II, V1..V6. timer1 polls the port.
	/// Every 3000 frames (10 s) fill A1, A2, A7..A12 of MyEcgFileIO and are saved: the first block
	/// creates WorkDir\yyyy_MM_dd_HH_mm_ss.F12 (saveRecordedEcgData mode 1); a continuous
	/// recording (RecordMode 2) appends the next blocks until Stop. MainForm.EcgFileName gets the
	/// new file, or "" when cancelled.
	/// </summary>
	public class NameForm : Form
	{
		public NameForm()
		{
			InitializeComponent();
			MyLanguage.Translate();
			Text = MyLanguage.strStartRecord;
			NameLabel.Text = MyLanguage.str1400;
			FirstNameLabel.Text = MyLanguage.str1401;
			BirthLabel.Text = MyLanguage.str1402;
			IdLabel.Text = MyLanguage.str1403;
			SexLabel.Text = MyLanguage.str1404;
			RecordGroupBox.Text = MyLanguage.str1600;
			EcgRadioButton.Text = MyLanguage.strEcg;
			MonitorRadioButton.Text = MyLanguage.strMonitor;
			StartButton.Text = MyLanguage.str1590;
			CancelButton.Text = MyLanguage.str1850;
			StatusLabel.Text = MyLanguage.strStartRecord;

			BackColor = Functies.kleur(MainForm.FondColor);
			StartButton.BackColor = Functies.kleur(MainForm.IconColor);
			CancelButton.BackColor = Functies.kleur(MainForm.IconColor);
			Rectangle r = Screen.PrimaryScreen.WorkingArea;
			Location = new Point(5, 5);
			// The working area less 20 pixels, placed at (5,5): 1920 by 1040 gives 1900 by 1020,
			// and StartPosition Manual keeps this Location.
			Size = new Size(r.Width - 20, r.Height - 20);
			splitContainer1.SplitterDistance = MainForm.SplitterDistRec;

			NameBox.Text = MainForm.PatientName;
			FirstNameBox.Text = MainForm.PatientFirstName;
			BirthBox.Text = MainForm.PatientBirthDate;
			IdBox.Text = MainForm.PatientDossier;
			SexBox.Text = MainForm.PatientSex;
			// Only RecordMode 2 checks continuous; any other value checks ECG.
			MonitorRadioButton.Checked = MainForm.RecordMode == 2;
			EcgRadioButton.Checked = MainForm.RecordMode != 2;
		}

		Language MyLanguage = new Language();
		EcgFileIO MyEcgFileIO = new EcgFileIO();
		/// <summary>
		/// Kept between ticks, since one frame may span two reads.
		/// </summary>
		byte[] Frame = new byte[17];
		/// <summary>
		/// Bytes of the current frame received so far; 0 means waiting for ':'.
		/// </summary>
		int FramePos;
		/// <summary>
		/// Samples in the current block, 0..2999, and the number of points Panel1_Paint draws.
		/// </summary>
		int Teller;
		int BigCounter;
		/// <summary>
		/// Empty until the first block is saved; it chooses create or append and which file Cancel
		/// deletes.
		/// </summary>
		string RecordFileName = "";

		/// <summary>
		/// Starts the recording, or stops a continuous one once a block is saved (the button then
		/// reads str1070). A birth date without a 4-digit year, or a port that does not open, is
		/// reported and nothing starts.
		/// </summary>
		private void StartButton_Click(object sender, EventArgs e)
		{
			// Only SaveBlock re-enables the button while the timer runs, so a click here is Stop.
			if (timer1.Enabled)
				{
					Finish();
					return;
				}
			// Four digits anywhere in the text pass: "3.5.1961" is accepted, "3.5.61" is not.
			if (!System.Text.RegularExpressions.Regex.IsMatch(BirthBox.Text, "[0-9]{4}"))
				{
					MessageBox.Show(MyLanguage.str1851);
					return;
				}
			MainForm.PatientName = NameBox.Text.Trim();
			MainForm.PatientFirstName = FirstNameBox.Text.Trim();
			MainForm.PatientBirthDate = BirthBox.Text.Trim();
			MainForm.PatientDossier = IdBox.Text.Trim();
			MainForm.PatientSex = SexBox.Text.Trim();
			MainForm.RecordMode = MonitorRadioButton.Checked ? 2 : 1;
			serialPort1.PortName = MainForm.CMPRT;
			try
				{
					serialPort1.Open();
				}
			catch
				{
					MessageBox.Show(MainForm.CMPRT + " " + MyLanguage.str1883 + ". " + MyLanguage.str1407);
					return;
				}
			// Kept locked until a block is saved, so a second click cannot reopen the open port.
			StartButton.Enabled = false;
			RecordGroupBox.Enabled = false;
			StatusLabel.Text = MyLanguage.strWait;
			timer1.Enabled = true;
		}

		/// <summary>
		/// Reads what has arrived and stores each complete frame as the next sample of the block;
		/// bytes before a ':' are skipped. A full block is saved.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			int n = serialPort1.BytesToRead;
			if (n == 0)
				{
					return;
				}
			byte[] buffer = new byte[n];
			// Read may return fewer bytes than asked, so n becomes the count actually read.
			n = serialPort1.Read(buffer, 0, n);
			// Finish inside SaveBlock turns the timer off, and the rest of the buffer is then
			// dropped.
			for (int i = 0; i < n && timer1.Enabled; i++)
				{
					// Outside a frame anything but ':' is skipped; a ':' inside the samples is
					// taken as data.
					if (FramePos == 0 && buffer[i] != ':')
						{
							continue;
						}
					Frame[FramePos++] = buffer[i];
					if (FramePos < 17)
						{
							continue;
						}
					FramePos = 0;
					// Sample k is at bytes 1+2k, low byte first: 0x00 then 0x08 give 2048. A3..A6
					// are not filled here.
					MyEcgFileIO.A1[Teller] = BitConverter.ToUInt16(Frame, 1);
					MyEcgFileIO.A2[Teller] = BitConverter.ToUInt16(Frame, 3);
					MyEcgFileIO.A7[Teller] = BitConverter.ToUInt16(Frame, 5);
					MyEcgFileIO.A8[Teller] = BitConverter.ToUInt16(Frame, 7);
					MyEcgFileIO.A9[Teller] = BitConverter.ToUInt16(Frame, 9);
					MyEcgFileIO.A10[Teller] = BitConverter.ToUInt16(Frame, 11);
					MyEcgFileIO.A11[Teller] = BitConverter.ToUInt16(Frame, 13);
					MyEcgFileIO.A12[Teller] = BitConverter.ToUInt16(Frame, 15);
					Teller++;
					// The arrays are reused for the next block once SaveBlock has written this
					// one.
					if (Teller == 3000)
						{
							SaveBlock();
							Teller = 0;
						}
				}
			// 10 s per saved block plus Teller/300: 2 blocks and 1500 samples show 25 s.
			StatusLabel.Text = MyLanguage.strWait + "  " + (MainForm.RecordLoopings * 10 + Teller / 300).ToString() + " s";
			splitContainer1.Panel1.Invalidate();
		}

		/// <summary>
		/// The first block creates the file, later ones are appended. A 10-s recording ends here;
		/// a continuous one may be stopped from now on.
		/// </summary>
		private void SaveBlock()
		{
			if (RecordFileName == "")
				{
					// Named when the first block completes, about 10 s after Start.
					RecordFileName = Path.Combine(MainForm.WorkDir, DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss") + ".F12");
					MainForm.EcgFileName = RecordFileName;
					MyEcgFileIO.saveRecordedEcgData(RecordFileName, 1, ref BigCounter, 0, 0, 0);
					MainForm.AutoRefDone = MyEcgFileIO.AIP[3] > 100;
				}
			else
				{
					MyEcgFileIO.saveRecordedEcgData(RecordFileName, 2, ref BigCounter, 0, 0, 0);
				}
			MainForm.RecordLoopings++;
			MainForm.StopRecordAllowed = true;
			// A one-block recording closes the form here, from inside the timer tick.
			if (MainForm.RecordMode == 1)
				{
					Finish();
					return;
				}
			// A Stop click from now on keeps the saved blocks; samples of the unfinished block are
			// not saved.
			StartButton.Text = MyLanguage.str1070;
			StartButton.Enabled = true;
		}

		private void Finish()
		{
			// The timer goes off first, so no tick reads the port after it closes.
			timer1.Enabled = false;
			serialPort1.Close();
			MainForm.Ready = true;
			MainForm.Recorded = 1;
			Close();
		}

		/// <summary>
		/// Stops without a recording: a file already begun is removed.
		/// </summary>
		private void CancelButton_Click(object sender, EventArgs e)
		{
			timer1.Enabled = false;
			if (serialPort1.IsOpen)
				{
					serialPort1.Close();
				}
			if (RecordFileName != "")
				{
					// Removes every block saved so far.
					File.Delete(RecordFileName);
				}
			MainForm.EcgFileName = "";
			Close();
		}

		/// <summary>
		/// Draws the samples of the current block, one row per lead, 2048 on the row's middle line
		/// and 180 units (1 mV) a sixth of a row.
		/// </summary>
		private void Panel1_Paint(object sender, PaintEventArgs e)
		{
			int[][] leads = { MyEcgFileIO.A1, MyEcgFileIO.A2, MyEcgFileIO.A7, MyEcgFileIO.A8, MyEcgFileIO.A9, MyEcgFileIO.A10, MyEcgFileIO.A11, MyEcgFileIO.A12 };
			string[] names = { "I", "II", "V1", "V2", "V3", "V4", "V5", "V6" };
			int w = splitContainer1.Panel1.Width;
			int h = splitContainer1.Panel1.Height / 8;
			using (Pen pen = new Pen(Functies.kleur(MainForm.SignalColor)))
				{
					for (int l = 0; l < 8; l++)
						{
							e.Graphics.DrawString(names[l], Font, Brushes.Black, 4, l * h + 4);
							// DrawLines needs at least two points.
							if (Teller < 2)
								{
									continue;
								}
							Point[] p = new Point[Teller];
							for (int i = 0; i < Teller; i++)
								{
									// With h = 90, a sample of 2228 gives (180 * 90) / 1080 = 15,
									// drawn 15 pixels below the middle line.
									p[i] = new Point(i * w / 3000, l * h + h / 2 + (leads[l][i] - 2048) * h / 1080);
								}
							e.Graphics.DrawLines(pen, p);
						}
				}
		}

		private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
		{
			// Kept in MainForm; the constructor restores it.
			MainForm.SplitterDistRec = splitContainer1.SplitterDistance;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				{
					components.Dispose();
				}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components;
		private SplitContainer splitContainer1;
		private Label NameLabel;
		private Label FirstNameLabel;
		private Label BirthLabel;
		private Label IdLabel;
		private Label SexLabel;
		private TextBox NameBox;
		private TextBox FirstNameBox;
		private TextBox BirthBox;
		private TextBox IdBox;
		private TextBox SexBox;
		private GroupBox RecordGroupBox;
		private RadioButton EcgRadioButton;
		private RadioButton MonitorRadioButton;
		private Button StartButton;
		private Button CancelButton;
		private Label StatusLabel;
		private Timer timer1;
		private System.IO.Ports.SerialPort serialPort1;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.NameLabel = new System.Windows.Forms.Label();
			this.FirstNameLabel = new System.Windows.Forms.Label();
			this.BirthLabel = new System.Windows.Forms.Label();
			this.IdLabel = new System.Windows.Forms.Label();
			this.SexLabel = new System.Windows.Forms.Label();
			this.NameBox = new System.Windows.Forms.TextBox();
			this.FirstNameBox = new System.Windows.Forms.TextBox();
			this.BirthBox = new System.Windows.Forms.TextBox();
			this.IdBox = new System.Windows.Forms.TextBox();
			this.SexBox = new System.Windows.Forms.TextBox();
			this.RecordGroupBox = new System.Windows.Forms.GroupBox();
			this.EcgRadioButton = new System.Windows.Forms.RadioButton();
			this.MonitorRadioButton = new System.Windows.Forms.RadioButton();
			this.StartButton = new System.Windows.Forms.Button();
			this.CancelButton = new System.Windows.Forms.Button();
			this.StatusLabel = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.RecordGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
			this.splitContainer1.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel1_Paint);
			this.splitContainer1.Panel2.Controls.Add(this.NameLabel);
			this.splitContainer1.Panel2.Controls.Add(this.NameBox);
			this.splitContainer1.Panel2.Controls.Add(this.FirstNameLabel);
			this.splitContainer1.Panel2.Controls.Add(this.FirstNameBox);
			this.splitContainer1.Panel2.Controls.Add(this.BirthLabel);
			this.splitContainer1.Panel2.Controls.Add(this.BirthBox);
			this.splitContainer1.Panel2.Controls.Add(this.IdLabel);
			this.splitContainer1.Panel2.Controls.Add(this.IdBox);
			this.splitContainer1.Panel2.Controls.Add(this.SexLabel);
			this.splitContainer1.Panel2.Controls.Add(this.SexBox);
			this.splitContainer1.Panel2.Controls.Add(this.RecordGroupBox);
			this.splitContainer1.Panel2.Controls.Add(this.StartButton);
			this.splitContainer1.Panel2.Controls.Add(this.CancelButton);
			this.splitContainer1.Panel2.Controls.Add(this.StatusLabel);
			this.splitContainer1.Size = new System.Drawing.Size(1000, 700);
			this.splitContainer1.SplitterDistance = 700;
			this.splitContainer1.TabIndex = 0;
			this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
			// 
			// NameLabel
			// 
			this.NameLabel.Location = new System.Drawing.Point(10, 20);
			this.NameLabel.Name = "NameLabel";
			this.NameLabel.Size = new System.Drawing.Size(270, 20);
			// 
			// NameBox
			// 
			this.NameBox.Location = new System.Drawing.Point(10, 42);
			this.NameBox.Name = "NameBox";
			this.NameBox.Size = new System.Drawing.Size(270, 22);
			this.NameBox.TabIndex = 1;
			// 
			// FirstNameLabel
			// 
			this.FirstNameLabel.Location = new System.Drawing.Point(10, 75);
			this.FirstNameLabel.Name = "FirstNameLabel";
			this.FirstNameLabel.Size = new System.Drawing.Size(270, 20);
			// 
			// FirstNameBox
			// 
			this.FirstNameBox.Location = new System.Drawing.Point(10, 97);
			this.FirstNameBox.Name = "FirstNameBox";
			this.FirstNameBox.Size = new System.Drawing.Size(270, 22);
			this.FirstNameBox.TabIndex = 2;
			// 
			// BirthLabel
			// 
			this.BirthLabel.Location = new System.Drawing.Point(10, 130);
			this.BirthLabel.Name = "BirthLabel";
			this.BirthLabel.Size = new System.Drawing.Size(270, 20);
			// 
			// BirthBox
			// 
			this.BirthBox.Location = new System.Drawing.Point(10, 152);
			this.BirthBox.Name = "BirthBox";
			this.BirthBox.Size = new System.Drawing.Size(270, 22);
			this.BirthBox.TabIndex = 3;
			// 
			// IdLabel
			// 
			this.IdLabel.Location = new System.Drawing.Point(10, 185);
			this.IdLabel.Name = "IdLabel";
			this.IdLabel.Size = new System.Drawing.Size(270, 20);
			// 
			// IdBox
			// 
			this.IdBox.Location = new System.Drawing.Point(10, 207);
			this.IdBox.Name = "IdBox";
			this.IdBox.Size = new System.Drawing.Size(270, 22);
			this.IdBox.TabIndex = 4;
			// 
			// SexLabel
			// 
			this.SexLabel.Location = new System.Drawing.Point(10, 240);
			this.SexLabel.Name = "SexLabel";
			this.SexLabel.Size = new System.Drawing.Size(270, 20);
			// 
			// SexBox
			// 
			this.SexBox.Location = new System.Drawing.Point(10, 262);
			this.SexBox.Name = "SexBox";
			this.SexBox.Size = new System.Drawing.Size(60, 22);
			this.SexBox.TabIndex = 5;
			// 
			// RecordGroupBox
			// 
			this.RecordGroupBox.Controls.Add(this.EcgRadioButton);
			this.RecordGroupBox.Controls.Add(this.MonitorRadioButton);
			this.RecordGroupBox.Location = new System.Drawing.Point(10, 300);
			this.RecordGroupBox.Name = "RecordGroupBox";
			this.RecordGroupBox.Size = new System.Drawing.Size(270, 90);
			// 
			// EcgRadioButton
			// 
			this.EcgRadioButton.Location = new System.Drawing.Point(10, 25);
			this.EcgRadioButton.Name = "EcgRadioButton";
			this.EcgRadioButton.Size = new System.Drawing.Size(250, 24);
			this.EcgRadioButton.TabIndex = 6;
			// 
			// MonitorRadioButton
			// 
			this.MonitorRadioButton.Location = new System.Drawing.Point(10, 55);
			this.MonitorRadioButton.Name = "MonitorRadioButton";
			this.MonitorRadioButton.Size = new System.Drawing.Size(250, 24);
			this.MonitorRadioButton.TabIndex = 7;
			// 
			// StartButton
			// 
			this.StartButton.Location = new System.Drawing.Point(10, 410);
			this.StartButton.Name = "StartButton";
			this.StartButton.Size = new System.Drawing.Size(130, 50);
			this.StartButton.TabIndex = 8;
			this.StartButton.Click += new System.EventHandler(this.StartButton_Click);
			// 
			// CancelButton
			// 
			this.CancelButton.Location = new System.Drawing.Point(150, 410);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.Size = new System.Drawing.Size(130, 50);
			this.CancelButton.TabIndex = 9;
			this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// StatusLabel
			// 
			this.StatusLabel.Location = new System.Drawing.Point(10, 475);
			this.StatusLabel.Name = "StatusLabel";
			this.StatusLabel.Size = new System.Drawing.Size(270, 40);
			// 
			// timer1
			// 
			this.timer1.Interval = 100;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// serialPort1
			// 
			this.serialPort1.BaudRate = 115200;
			this.serialPort1.DtrEnable = true;
			// 
			// NameForm
			// 
			this.ClientSize = new System.Drawing.Size(1000, 700);
			this.ControlBox = false;
			this.Controls.Add(this.splitContainer1);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.Name = "NameForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			this.splitContainer1.ResumeLayout(false);
			this.RecordGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
