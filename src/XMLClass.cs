namespace Ecg
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Reflection;
	using System.Xml;

	/// <summary>
	/// Keeps the user settings (MainForm statics) in EcgConfig.xml and the pathology rules
	/// (MainForm.pth) in Ecgprotocol.xml, both in the installation folder.
	/// </summary>
	public class XMLClass
	{
		public const string ConfigFile = "EcgConfig.xml";
		public const string ProtocolFile = "Ecgprotocol.xml";

		/// <summary>
		/// The MainForm statics that are kept between sessions.
		/// </summary>
		public static readonly string[] Settings = SettingNames();

		private static string[] SettingNames()
		{
			List<string> n = new List<string>(new string[] {
				"TAAL", "WorkDir", "WorkDirIndex", "User", "UserIndex", "Interfacing", "CMPRT", "Cabrera",
				"GlobalFilter", "GlobalDriftFilter", "Filter5060Hertz", "LeadSelector", "FREQSENS", "GlobalDivider",
				"GridThickness", "GridEen", "GridVijf", "GridTien", "SignalThickness",
				"SignalColor", "SignalColor1", "SignalColor2", "SignalColor3", "GridColor", "FondColor", "IconColor",
				"PrintSignalThickness", "PrintGridThickness", "PrintSignalColor", "PrintGridColor", "PrintGridStyle", "PrinterKeuze",
				"ImgSignalThickness", "ImgGridThickness", "ImgSignalColor", "ImgGridColor", "ImgGridStyle", "ImgType",
				"PDFSignalThickness", "PDFGridThickness", "PDFSignalColor", "PDFGridColor", "PDFGridStyle", "PDFIndex",
				"SplitterDist", "SplitterDistRec", "Tabulator",
				"BatLowMessage", "BatTensionMessage", "APPONMessage", "ShowRefPoints", "ViewStatusLabel",
				"CompFreqPercent", "CompPQPercent", "CompQRSPercent", "CompFREQmin", "CompFREQmax", "CompPPmin", "compPPmax",
				"compPQmin", "compPQmax", "compQRSmin", "compQRSmax", "compQTmin", "compQTmax", "compQTcmin", "compQTcmax",
				"compPposmin", "compPposmax", "compPnegmin", "compPnegmax", "compQmin", "compQmax", "compRmin", "compRmax",
				"compQRmin", "compQRmax", "compSmin", "compSmax", "compRSmin", "compRSmax", "compSTposmin", "compSTposmax",
				"compSTnegmin", "compSTnegmax", "compSTincmin", "compSTincmax", "compSTdecmin", "compSTdecmax",
				"compTposmin", "compTposmax", "compTnegmin", "compTnegmax" });
			for (int i = 1; i <= 30; i++)
				{
					n.Add("WorkDir" + i);
				}
			for (int i = 1; i <= 10; i++)
				{
					n.Add("User" + i);
				}
			for (int i = 1; i <= 11; i++)
				{
					n.Add("Kol" + i);
				}
			foreach (string hint in new string[] { "Q_sens", "ST_pos", "ST_neg", "T_pos", "T_neg" })
				{
					for (int i = 1; i <= 12; i++)
						{
							n.Add(hint + i);
						}
				}
			return n.ToArray();
		}

		/// <summary>
		/// Writes every setting to dir\EcgConfig.xml.
		/// </summary>
		public void SaveEcgConfig(object sender, EventArgs e, string dir)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("EcgConfig");
			doc.AppendChild(root);
			foreach (string name in Settings)
				{
					object value = typeof(MainForm).GetField(name).GetValue(null);
					root.AppendChild(doc.CreateElement(name)).InnerText = value == null ? "" : value.ToString();
				}
			doc.Save(Path.Combine(dir, ConfigFile));
		}

		/// <summary>
		/// Reads dir\EcgConfig.xml back into the MainForm statics; returns false when it is missing.
		/// </summary>
		public static bool LoadEcgConfig(string dir)
		{
			string file = Path.Combine(dir, ConfigFile);
			if (!File.Exists(file))
				{
					return false;
				}
			XmlDocument doc = new XmlDocument();
			doc.Load(file);
			foreach (XmlNode node in doc.DocumentElement.ChildNodes)
				{
					if (Array.IndexOf(Settings, node.Name) >= 0)
						{
							FieldInfo field = typeof(MainForm).GetField(node.Name);
							field.SetValue(null, field.FieldType == typeof(int) ? (object)int.Parse(node.InnerText) : node.InnerText);
						}
				}
			return true;
		}

		/// <summary>
		/// Fills MainForm.pth from dir\Ecgprotocol.xml, one Pathology element per rule in order.
		/// A missing file leaves the rules as they are.
		/// </summary>
		public void LoadEcgProtocol(object sender, EventArgs e, string dir)
		{
			string file = Path.Combine(dir, ProtocolFile);
			if (!File.Exists(file))
				{
					return;
				}
			XmlDocument doc = new XmlDocument();
			doc.Load(file);
			int i = 0;
			foreach (XmlNode node in doc.DocumentElement.SelectNodes("Pathology"))
				{
					if (i == MainForm.pth.Length)
						{
							break;
						}
					object p = new MainForm.Pathology();
					foreach (XmlNode item in node.ChildNodes)
						{
							FieldInfo field = typeof(MainForm.Pathology).GetField(item.Name);
							if (field != null)
								{
									field.SetValue(p, field.FieldType == typeof(int) ? (object)int.Parse(item.InnerText) : item.InnerText);
								}
						}
					MainForm.pth[i] = (MainForm.Pathology)p;
					i++;
				}
		}

		/// <summary>
		/// Writes MainForm.pth to dir\Ecgprotocol.xml in the form LoadEcgProtocol reads. Texts
		/// never set are left out, so unused rules stay without names after loading and the
		/// Population list does not show them.
		/// </summary>
		public void SaveEcgProtocol(object sender, EventArgs e, string dir)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("Ecgprotocol");
			doc.AppendChild(root);
			foreach (MainForm.Pathology p in MainForm.pth)
				{
					XmlNode node = root.AppendChild(doc.CreateElement("Pathology"));
					foreach (FieldInfo field in typeof(MainForm.Pathology).GetFields())
						{
							object value = field.GetValue(p);
							if (value != null)
								{
									node.AppendChild(doc.CreateElement(field.Name)).InnerText = value.ToString();
								}
						}
				}
			doc.Save(Path.Combine(dir, ProtocolFile));
		}
	}
}
