/*
 * Reads a line-oriented text drawing file and adds the shapes it describes to a layer. Import asks
 * for options, then ReadLine joins continued lines and splits each record into a command word and
 * its parameter text, and a switch sends that to a loader. ARRAY records fill a shared point list
 * that a later POLYLINE consumes and MATRIXA turns into an offset. That offset shifts every shape
 * loaded after it. Colour and dash style come from fixed tables filled in the constructor, indexed
 * by numbers in each record.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using GalmeRix.Utilities;

namespace GalmeRix.Utilities {

	public class KXL {

		/// <summary>
		/// Points from the most recent ARRAY record; it is replaced on each ARRAY and read by
		/// MATRIXA and POLYLINE, so those records depend on an ARRAY coming first.
		/// </summary>
		List<esgPoint> lstPoints;
		Color[] lstColors = new Color[64];
		DashStyle[] lstStyles = new DashStyle[5];
		/// <summary>
		/// Added to every loaded point; it starts at (0,0) and is not reset between Import calls on
		/// the same instance.
		/// </summary>
		esgPoint ptOffset = new esgPoint(0,0);
		bool _blnSolidReflective;

		public KXL() {
			InitStyles();
		}

		/// <summary>
		/// Returns false without touching the file if the options dialog is cancelled or the file
		/// cannot be opened. Otherwise it returns true after reading to the end of the file, even
		/// if some records failed.
		/// </summary>
		public bool Import(esgLayer ImportToLayer,string FileName) {
			frmKXLImportOptions frm = new frmKXLImportOptions();

			if(frm.ShowDialog() == DialogResult.Cancel)
				return false;

			_blnSolidReflective = frm.SolidReflective;
			FileInfo fi = new FileInfo(FileName);
			
			StreamReader reader = null;
			try {
				reader = fi.OpenText();
			} catch(FileNotFoundException ex) {
				MessageBox.Show(ex.FileName + " cannot be found");
				return false;
			} catch(Exception ex) {
				MessageBox.Show(string.Format("An error occured while opening the DXF file:\n\n{0}",ex.Message));
				return false;
			}

			string cmd;
			string parms;
			esgGraphic graphic;
			// A record whose parsing throws, from a bad number, an index outside the tables or a
			// missing point list, is dropped by the empty catch and the loop moves on. Commands
			// not listed in the switch are ignored.
			while(ReadLine(reader,out cmd, out parms)) {

				graphic = null;

				try {
					switch(cmd) {
						case "LINE":
							graphic = LoadLine(parms);
							break;
						case "ARRAY":
							LoadArray(parms);
							break;
						case "MATRIXA":
							LoadMatrixA(parms);
							break;
						case "POLYLINE":
							graphic = LoadPolyline(parms);
							break;
						case "ARC":
							graphic = LoadArc(parms);
							break;
					}
				} catch {
				}

				if(graphic != null) {
					ImportToLayer.Add(graphic);
				}
				
			}

			reader.Close();
			return true;
		}

		esgArc3pt LoadArc(string Parameters) {
			string[] parms = Parameters.Split(new char[]{','});
			esgPoint a = ExtractPoint(parms,0);
			a.Offset(ptOffset);

			float.Parse(parms[3]);

			// Uses comma fields 0 and 1 as a point and passes fields 3, 4 and 5 to the arc
			// unchanged. Fields 8, 9 and 13 pick the colour, the dash style and the width, as in
			// LoadLine.
			esgArc3pt arc = new esgArc3pt(ExtractPoint(parms,0).Offset(ptOffset),(double) float.Parse(parms[3]),(double) float.Parse(parms[4]),(double) float.Parse(parms[5]));
			arc.Color = lstColors[int.Parse(parms[8])];
			arc.LineStyle.DashStyle = lstStyles[int.Parse(parms[9])];
			arc.LineStyle.Width = int.Parse(parms[13]);
			arc.Reflective = (int.Parse(parms[9]) == 1) && _blnSolidReflective; 
			return arc;
		}

		/// <summary>
		/// Fields 0-1 and 3-4 are the end points; field 2 is skipped. For
		/// "0,0,0,10,5,0,x,x,3,1,x,x,x,2" the line runs from (0,0) to (10,5), with colour 3, style
		/// 1 and width 2.
		/// </summary>
		esgLine LoadLine(string Parameters) {

			string[] parms = Parameters.Split(new char[]{','});
			esgPoint pstart = ExtractPoint(parms,0);
			esgLine l = new esgLine(pstart.Offset(ptOffset), ExtractPoint(parms,3).Offset(ptOffset));
			l.Color = lstColors[int.Parse(parms[8])];

			l.LineStyle.Width = int.Parse(parms[13]);
			
			l.LineStyle.DashStyle = lstStyles[int.Parse(parms[9])];
			// Styles 0 and 1 both draw solid, so style index 1 differs from 0 only by setting
			// Reflective when the dialog option is on.
			l.Reflective = (int.Parse(parms[9]) == 1) && _blnSolidReflective; 
			return l;

		}

		/// <summary>
		/// The points come from lstPoints, not from this record. Field 2 equal to 1 gives an open
		/// polyline. Any other value wraps it in a polygon filled with the RGB colour in fields 11
		/// to 13.
		/// </summary>
		esgPolyline LoadPolyline(string Parameters) {

			string[] parms = Parameters.Split(new char[]{','});

			int Flags = int.Parse(parms[2]);
			esgPolyline p = new esgPolyline();

			foreach(esgPoint item in lstPoints)
				p.Append(item.Offset(ptOffset));
				
			p.Color = lstColors[int.Parse(parms[5])];
			p.LineStyle.DashStyle = lstStyles[int.Parse(parms[6])];

			p.LineStyle.Width = int.Parse(parms[10]);

			p.Reflective = (int.Parse(parms[6]) == 1) && _blnSolidReflective; 

			// Colour, style, width and reflectivity are set before the polygon wrap, so the
			// polygon is built from the styled polyline.
			if(Flags == 1) return p;

			esgPolygon poly = new esgPolygon(p);

			poly.FillStyle = new SolidBrush(Color.FromArgb(int.Parse(parms[11]),int.Parse(parms[12]),int.Parse(parms[13])));
			return poly;

		}

		void LoadMatrixA(string Parameters) {
			// Throws if no ARRAY has been read or if the last one was empty; Import then ignores
			// the record and keeps the previous offset.
			ptOffset = lstPoints[lstPoints.Count-1];
		}

		void LoadArray(string Parameters) {
			LoadPointsList(Parameters);
		}

		/// <summary>
		/// Coordinates arrive as triples inside braces and only the first two of each triple are
		/// kept. "{1,2,0,3,4,0}" gives points (1,2) and (3,4). A list with no braces gives an empty
		/// string, so parsing throws and lstPoints is left empty.
		/// </summary>
		void LoadPointsList(string Parameters) {
			lstPoints = new List<esgPoint>();
			string pts = ExtractTagValue(Parameters,"{","}");
            string[] lst = pts.Split(new char[] { ',' });

			for(int i =0;i < lst.Length;i+= 3) 
				lstPoints.Add(ExtractPoint(lst,i));

		}

		/// <summary>
		/// Takes the text between the first start tag and the last end tag. It returns an empty
		/// string if either tag is missing or the end tag does not come after the start tag.
		/// </summary>
		string ExtractTagValue(string Source,string TagStart,string TagEng) {

			int s = Source.IndexOf(TagStart);
			int e = Source.LastIndexOf(TagEng);

			if(s <0 || e <= s) return "";

			Source = Source.Substring(s + TagStart.Length);
			return Source.Substring(0,Source.LastIndexOf(TagEng));

		}

		string[] SplitParameters(string Parameters) {
			System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex("((?<field>[^\",\\r\\n]+)|\"(?<field>([^\"]|\"\")+)\")(,|(?<rowbreak>\\r\\n|\\n|$))");
			System.Collections.ArrayList a = new System.Collections.ArrayList();

			System.Text.RegularExpressions.MatchCollection m = r.Matches(Parameters);
			
			foreach(System.Text.RegularExpressions.Match item in m) 
				a.Add(item.ToString());
			
			return a.ToArray(typeof(string)) as string[];
		
		}

		esgPoint ExtractPoint(string[] Parameters,int StartIndex) {
			return new esgPoint(double.Parse(Parameters[StartIndex]),double.Parse(Parameters[StartIndex +1]));
		}

		/// <summary>
		/// Returns false only when the reader runs out before a non-empty line is found. Blank
		/// lines between records are skipped.
		/// </summary>
		bool ReadLine(StreamReader reader,out string Command,out string Parameters) {
			StringBuilder b = new StringBuilder();
			Command = "";
			Parameters = "";
			string nextLine;

			do {
				nextLine = reader.ReadLine();
				if(nextLine == null) return false; 
			} while(nextLine.Length == 0);

			// A line whose trimmed text ends in a backslash continues on the next line. The pieces
			// are joined with no separator, after dropping the last character and trimming each
			// one.
			while(nextLine != null && nextLine.Trim().EndsWith("\\")) {
				b.Append(nextLine.Substring(0,nextLine.Length-1).Trim());
				// If the file ends in the middle of a continuation, nextLine becomes null and the
				// joined pieces are the last line.
				nextLine = reader.ReadLine();
				}

			b.Append(nextLine);
			nextLine = b.ToString();

			if(nextLine.IndexOf(" ") < 1) {
				Command = nextLine;
			} else {
				Command = nextLine.Substring(0,nextLine.IndexOf(" ")).Trim().ToUpper();
				Parameters = nextLine.Substring(nextLine.IndexOf(" ")).Trim();
			}
			return true;
		}

		/// <summary>
		/// Rebuilds both tables, replacing the arrays made by the field initialisers. Indices 24 to
		/// 63 form a grey ramp rising by 4 per step.
		/// </summary>
		void InitStyles() {
			lstColors = new Color[64];
			lstColors[0]= Color.FromArgb(0,255,0);
			lstColors[1]= Color.FromArgb(255,0,0);
			lstColors[2]= Color.FromArgb(160,96,0);
			lstColors[3]= Color.FromArgb(255,255,0);
			lstColors[4]= Color.FromArgb(0,255,255);
			lstColors[5]= Color.FromArgb(255,0,255);
			lstColors[6]= Color.FromArgb(96,96,96);
			lstColors[7]= Color.FromArgb(0,0,255);
			lstColors[8]= Color.FromArgb(160,160,255);
			lstColors[9]= Color.FromArgb(0,193,121);
			lstColors[10]= Color.FromArgb(181,223,223);
			lstColors[11]= Color.FromArgb(255,160,160);
			lstColors[12]= Color.FromArgb(255,96,96);
			lstColors[13]= Color.FromArgb(160,160,160);
			lstColors[14]= Color.FromArgb(255,255,255);
			lstColors[15]= Color.FromArgb(0,0,0);
			lstColors[16]= Color.FromArgb(0,128,0);
			lstColors[17]= Color.FromArgb(160,0,0);
			lstColors[18]= Color.FromArgb(160,160,0);
			lstColors[19]= Color.FromArgb(255,160,0);
			lstColors[20]= Color.FromArgb(0,160,160);
			lstColors[21]= Color.FromArgb(128,0,128);
			lstColors[22]= Color.FromArgb(255,0,128);
			lstColors[23]= Color.FromArgb(0,0,128);
			lstColors[24]= Color.FromArgb(96,96,96);
			lstColors[25]= Color.FromArgb(100,100,100);
			lstColors[26]= Color.FromArgb(104,104,104);
			lstColors[27]= Color.FromArgb(108,108,108);
			lstColors[28]= Color.FromArgb(112,112,112);
			lstColors[29]= Color.FromArgb(116,116,116);
			lstColors[30]= Color.FromArgb(120,120,120);
			lstColors[31]= Color.FromArgb(124,124,124);
			lstColors[32]= Color.FromArgb(128,128,128);
			lstColors[33]= Color.FromArgb(132,132,132);
			lstColors[34]= Color.FromArgb(136,136,136);
			lstColors[35]= Color.FromArgb(140,140,140);
			lstColors[36]= Color.FromArgb(144,144,144);
			lstColors[37]= Color.FromArgb(148,148,148);
			lstColors[38]= Color.FromArgb(152,152,152);
			lstColors[39]= Color.FromArgb(156,156,156);
			lstColors[40]= Color.FromArgb(160,160,160);
			lstColors[41]= Color.FromArgb(164,164,164);
			lstColors[42]= Color.FromArgb(168,168,168);
			lstColors[43]= Color.FromArgb(172,172,172);
			lstColors[44]= Color.FromArgb(176,176,176);
			lstColors[45]= Color.FromArgb(180,180,180);
			lstColors[46]= Color.FromArgb(184,184,184);
			lstColors[47]= Color.FromArgb(188,188,188);
			lstColors[48]= Color.FromArgb(192,192,192);
			lstColors[49]= Color.FromArgb(196,196,196);
			lstColors[50]= Color.FromArgb(200,200,200);
			lstColors[51]= Color.FromArgb(204,204,204);
			lstColors[52]= Color.FromArgb(208,208,208);
			lstColors[53]= Color.FromArgb(212,212,212);
			lstColors[54]= Color.FromArgb(216,216,216);
			lstColors[55]= Color.FromArgb(220,220,220);
			lstColors[56]= Color.FromArgb(224,224,224);
			lstColors[57]= Color.FromArgb(228,228,228);
			lstColors[58]= Color.FromArgb(232,232,232);
			lstColors[59]= Color.FromArgb(236,236,236);
			lstColors[60]= Color.FromArgb(240,240,240);
			lstColors[61]= Color.FromArgb(244,244,244);
			lstColors[62]= Color.FromArgb(248,248,248);
            lstColors[63] = Color.FromArgb(252, 252, 252);

			lstStyles = new DashStyle[5];
			lstStyles[0] = DashStyle.Solid;
			lstStyles[1] = DashStyle.Solid;
			lstStyles[2] = DashStyle.Dash;
			lstStyles[3] = DashStyle.DashDot;
			lstStyles[4] = DashStyle.Dot;

		}

	}
}
