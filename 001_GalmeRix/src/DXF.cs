using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Globalization;
using System.Drawing;

using GalmeRix.Properties;
using GalmeRix.Utilities.DXF;

namespace GalmeRix

{
    /// <summary>
    /// Reads and writes the CAD exchange format as pairs of lines: a group code followed by its
    /// value.
    /// </summary>
    public class DXF
    {
        public delegate void ProgressChangedHandler(int PercentComplete);
        public event ProgressChangedHandler ProgressChanged;

        // Compile Constants
        private const bool _DEBUG = true;

        // Properties and Variables
        public static bool SimpleExport = true;
        public static bool SwapXY = false;
        /// <summary>
        /// Shared by all exports and only ever incremented, so handles do not repeat within one run
        /// of the program.
        /// </summary>
        private static int _intDBHandle = 1;
        private long lngFileSize;
        private long lngBytesRead;


        //Constructor
        public DXF()
        {
        }

        #region Import Receivers

        /// <summary>
        /// Returns false if the user cancels the units dialog or the file cannot be opened.
        /// Imported shapes are collected in one group, which is added to the layer only after the
        /// whole file has been read.
        /// </summary>
        public bool ImportDXF(esgLayer ImportToLayer, String DXFFileName)
        {
            //Globals
            String line1 = "0";
            String line2 = "0";
            esgGroup ImportGroup;

            frmDXFImport frmDXFImport = new frmDXFImport();
            DialogResult dlgResult = frmDXFImport.ShowDialog();

            if (dlgResult == DialogResult.Cancel) return false; //Check for Cancel

            ImportGroup = new esgGroup();

            //Set File Size for Progress Bar.
            FileInfo fi = new System.IO.FileInfo(DXFFileName);

            //Open DXF File
            StreamReader reader = null;
            try
            {
                lngFileSize = fi.Length;
                reader = fi.OpenText();
            }
            catch (System.IO.FileNotFoundException exc)
            {
                MessageBox.Show(exc.FileName + " cannot be found");
                return false;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("An error occured while opening the DXF file:\n\n" + ex.Message);
                return false;
            }

            this.GetLineCouple(reader, out line1, out line2); //init. read first line.
            //Import Loop
            while (line2 != "EOF")
            {
                // An entity starts with code 0 followed by its type name. Each Import method reads
                // up to its own end marker, and the next pair is then read below.
                if ((line1 == "0") && (line2 == "LINE")) //Import POINT LINE
                {
                    ImportLine(reader, ImportGroup);
                }

                if ((line1 == "0") && (line2 == "LWPOLYLINE")) //Lightweight Polyline
                {
                    ImportPolyline(reader, ImportGroup);
                }

                if ((line1 == "0") && (line2 == "POLYLINE")) //Import Vertex Polyline
                {
                    ImportVertexPolyline(reader, ImportGroup);
                }

                if ((line1 == "0") && (line2 == "CIRCLE")) //Import Circle
                {
                    ImportCircle(reader, ImportGroup);
                }

                if ((line1 == "0") && (line2 == "ELLIPSE")) //Import Ellipse
                {
                    ImportEllipse(reader, ImportGroup);
                }

                if ((line1 == "0") && (line2 == "ARC")) //Import Arc 3PT
                {
                    ImportArc3Pt(reader, ImportGroup);
                }

                this.GetLineCouple(reader, out line1, out line2); // read next
            }

            reader.DiscardBufferedData();
            fi = null;
            reader.Close();

            // Scaling by 25.4 about the origin converts inches to millimetres, e.g. a 2 in line
            // becomes 50.8 mm, and positions scale with it.
            if (frmDXFImport.Units.Text == "in") //Are we imporing from Inches
            {
                ImportGroup.Scale(new esgPoint(0, 0), 25.4, 25.4); //If so, convert to metric
            }
            ImportToLayer.Add(ImportGroup);

            return true;
        }

        /// <summary>
        /// Reads one group code and its value, trimmed. Both lines are null at the end of the
        /// stream.
        /// </summary>
        private void GetLineCouple(StreamReader theReader, out String line1, out String line2)
        {
            //"1.500" is the same as "1,500" under the new framework.  We need to know if Windows 
            //is using Comman or Decimal.  If Windows is set for Comma instead of Decimal, then load
            //the correct string
            String numstr1 = "1.500";
            String numstr2 = "1,500";
            // Under a culture that uses comma as the decimal mark, "1.500" parses as 1500 and
            // "1,500" as 1.5. The first is then larger, so dots are replaced with commas to let
            // the later Single.Parse calls read the file's values.
            decimal IsAltLoad = System.Convert.ToDecimal(numstr1);
            decimal IsDefaultLoad = System.Convert.ToDecimal(numstr2);

            line1 = line2 = "";

            line1 = theReader.ReadLine();
            if (line1 != null)
            {
                line1 = line1.Trim();
                if (IsAltLoad > IsDefaultLoad)
                    line1 = line1.Replace('.', ',');
            }
            line2 = theReader.ReadLine();
            if (line2 != null)
            {
                line2 = line2.Trim();
                if (IsAltLoad > IsDefaultLoad)
                    line2 = line2.Replace('.', ',');
            }

            //Progress Bar
            lngBytesRead += line1.Length + line2.Length + 4;
            double DblPercent;
            if (ProgressChanged != null)
            {
                // Percent of the file read, e.g. 512 of 2048 bytes gives 25.
                DblPercent = 100D / lngFileSize * lngBytesRead;
                ProgressChanged((Int32)DblPercent);
            }

        }

        private void ImportLine(StreamReader reader, esgGroup Layer)
        {
            String line1 = "0";
            String line2 = "0";
            esgLine CurLine = new esgLine();

            // Reads until code 21, the end Y, so any codes that come after it are left for the
            // main loop, which skips them.
            do
            {
                this.GetLineCouple(reader, out line1, out line2);
                switch (line1)
                {
                    case "10":
                        CurLine.Start.X = Single.Parse(line2);
                        break;
                    case "20":
                        CurLine.Start.Y = Single.Parse(line2);
                        break;
                    case "11":
                        CurLine.End.X = Single.Parse(line2);
                        break;
                    case "21":
                        CurLine.End.Y = Single.Parse(line2);
                        break;
                }
            } while (line1 != "21");
            CurLine.Selected = true;
            CurLine.Reflective = true;
            Layer.Add(CurLine);
        }

        private void ImportPolyline(StreamReader reader, esgGroup Layer)
        {
            String line1 = "0";
            String line2 = "0";
            Single lvl1 = 0.0F;    //Level 1 Code (X)
            Single lvl2 = 0.0F;    //Level 2 Code (Y)
            Int32 lngVertIndex = 0; //Vertex Index.
            // Starts at 1 so the loop cannot end before code 90 gives the real vertex count. With
            // a count of 0, one vertex is still read.
            Int32 lngVertices = 1; //Num of vertices
            Int32 lngClosed = 0; //Is the line closed
            esgPolyline NewPolyline = new esgPolyline();

            //read polyline header
            do
            {
                this.GetLineCouple(reader, out line1, out line2);
                // Code 90 is the vertex count and code 70 the flags. Only a flag value of exactly
                // 1 closes the shape.
                if (line1 == "90") lngVertices = Convert.ToInt32(line2); //This is the number of vertices to follow.
                if (line1 == "70") lngClosed = Convert.ToInt32(line2);

                //read vertex sub entity
                if (line1 == "10") lvl1 = Single.Parse(line2);

                // A vertex is added only when its Y arrives, using the most recent X.
                if (line1 == "20")
                {
                    lvl2 = Single.Parse(line2);
                    NewPolyline.AddPoint((double)lvl1, (double)lvl2);
                    lngVertIndex++;
                }
            } while (lngVertIndex < lngVertices);

            NewPolyline.Selected = true;
            NewPolyline.Reflective = true;
            if (lngClosed == 1) NewPolyline.ClosePolygon();
            Layer.Add(NewPolyline);

        }

        private void ImportVertexPolyline(StreamReader reader, esgGroup Layer)
        {
            String line1 = "";
            String line2 = "";
            Single lvl1 = 0.0F;    //Level 1 Code (X)
            Single lvl2 = 0.0F;    //Level 2 Code (Y)
            Int32 lngEndPolyline = 0; //Is the line closed
            bool blnHeader = true;
            bool blnVertices = false;
            bool blnRead = true;

            esgPolyline NewPolyline = new esgPolyline();

            //read polyline header
            do
            {
                this.GetLineCouple(reader, out line1, out line2);
                // Subclass marker 100: coordinates under the polyline header's own subclass are
                // skipped, so that its base point is not taken as a vertex. Any later marker turns
                // reading back on.
                if (line1 == "100")
                {
                    blnRead = true;
                    if (line2 == "AcDb2dPolyline") blnRead = false;
                }

                // Reading stops at the SEQEND entity that ends the vertex list.
                if ((line1 == "0") && (line2 == "SEQEND")) blnVertices = true;
                // Code 70 before the first VERTEX is the polyline's flags; 1 closes it.
                if ((line1 == "0") && (line2 == "VERTEX")) blnHeader = false;
                if (blnHeader && (line1 == "70")) lngEndPolyline = Convert.ToInt32(line2);

                if (blnRead)
                {
                    //read vertex sub entity
                    if (line1 == "10") lvl1 = Single.Parse(line2);

                    if (line1 == "20")
                    {
                        lvl2 = Single.Parse(line2);
                        NewPolyline.AddPoint((double)lvl1, (double)lvl2);
                    }
                }


            } while (!blnVertices);

            NewPolyline.Selected = true;
            NewPolyline.Reflective = true;
            if (lngEndPolyline == 1) NewPolyline.ClosePolygon();
            Layer.Add(NewPolyline);

        }

        private void ImportCircle(StreamReader reader, esgGroup Layer)
        {
            String line1 = "0";
            String line2 = "0";
            Single lvl10 = 0.0F;  //Level 10 Code (X)
            Single lvl20 = 0.0F;  //Level 20 Code (Y)
            Single lvl40 = 0.0F;  //Level 40 (Radius)

            // Reads until the radius at code 40, so the centre must come before the radius in the
            // file.
            do
            {
                this.GetLineCouple(reader, out line1, out line2);
                if (line1 == "10") lvl10 = Single.Parse(line2);
                if (line1 == "20") lvl20 = Single.Parse(line2);
                if (line1 == "40") lvl40 = Single.Parse(line2);
            } while (line1 != "40");

            esgEllipse NewEllipse = new esgEllipse(new esgPoint((double)lvl10,
                (double)lvl20), lvl40);

            NewEllipse.Reflective = true;
            NewEllipse.Selected = true;
            Layer.Add(NewEllipse);
        }

        private void ImportEllipse(StreamReader reader, esgGroup Layer)
        {
            String line1 = "0";
            String line2 = "0";
            Single lvl10 = 0.0F;  //Level 10 Code (X)
            Single lvl20 = 0.0F;  //Level 20 Code (Y)
            Single lvl11 = 0.0F;  //Level 11 Code (Mjr Ax X)
            Single lvl21 = 0.0F;  //Level 21 Code (Mjr Ax Y)
            Single lvl40 = 0.0F;  //Level 40 (Ratio)

            do
            {
                this.GetLineCouple(reader, out line1, out line2);
                if (line1 == "10") lvl10 = Single.Parse(line2);
                if (line1 == "20") lvl20 = Single.Parse(line2);
                if (line1 == "11") lvl11 = Single.Parse(line2);
                if (line1 == "21") lvl21 = Single.Parse(line2);
                // Code 40 is the minor-to-major ratio.
                if (line1 == "40") lvl40 = Single.Parse(line2);
            } while (line1 != "42");

            // The ellipse is built from its bounding corners, so it is always axis-aligned. The
            // major half-length is the major axis's length, e.g. 4 with ratio 0.5 gives a minor
            // half-length of 2; it lies along Y where the axis points more along Y than X.
            Single major = (Single)Math.Sqrt(lvl11 * lvl11 + lvl21 * lvl21);
            Single halfX = major, halfY = major * lvl40;
            if (Math.Abs(lvl21) > Math.Abs(lvl11)) { halfX = major * lvl40; halfY = major; }
            esgEllipse NewEllipse = new esgEllipse((double)(lvl10 - halfX),
                (double)(lvl20 + halfY),
                (double)(lvl10 + halfX),
                (double)(lvl20 - halfY));

            NewEllipse.Reflective = true;
            NewEllipse.Selected = true;
            Layer.Add(NewEllipse);

        }

        private void ImportArc3Pt(StreamReader reader, esgGroup Layer)
        {
            String line1 = "0";
            String line2 = "0";
            Double lvl10 = 0.0;
            Double lvl20 = 0.0;
            Double lvl40 = 0.0;
            Double lvl50 = 0.0;
            Double lvl51 = 0.0;

            do
            {
                this.GetLineCouple(reader, out line1, out line2);
                if (line1 == "10") lvl10 = System.Convert.ToDouble(line2);
                if (line1 == "20") lvl20 = System.Convert.ToDouble(line2);
                if (line1 == "40") lvl40 = System.Convert.ToDouble(line2);
                if (line1 == "50") lvl50 = System.Convert.ToDouble(line2);
                if (line1 == "51") lvl51 = System.Convert.ToDouble(line2);

            } while (line1 != "51");

            esgArc3pt NewArc3Pt = new esgArc3pt(new esgPoint(lvl10, lvl20),
                lvl40, lvl50, lvl51);

            NewArc3Pt.Reflective = true;
            NewArc3Pt.Selected = true;
            Layer.Add(NewArc3Pt);
        }

        #endregion

        #region Export Transmitters

        /// <summary>
        /// Writes the header resource and then one ENTITIES section. Graphics that do not implement
        /// IDXF are skipped.
        /// </summary>
        public static void ExportDXF(String FileName, List<esgLayer> Layers)
        {
            //Globals
            StringBuilder strBuffer = new System.Text.StringBuilder();

            //Setup DXF Structure
            strBuffer.Append(Resources.DXFHeader);
            strBuffer.AppendLine("  0"); //Section
            strBuffer.AppendLine("SECTION");
            strBuffer.AppendLine("  2"); //Name of the Section
            strBuffer.AppendLine("ENTITIES");

            //Create Entities
            foreach (esgLayer CurLayer in Layers)
            {
                foreach (esgGraphic CurGraphic in CurLayer)
                {
                    if (CurGraphic is IDXF)
                    {
                        ((IDXF)CurGraphic).DxfExport(strBuffer);
                    }
                }
            }

            //End Entities Section
            strBuffer.AppendLine("  0");
            strBuffer.AppendLine("ENDSEC");

            //End Section
            strBuffer.AppendLine("  0");
            strBuffer.AppendLine("EOF");

            //Write file to disk
            StreamWriter dxfFile = new StreamWriter(FileName);
            // WriteLine adds one newline after EOF. The whole file is built in memory before it is
            // written.
            dxfFile.WriteLine(strBuffer.ToString());
            dxfFile.Close();
        }

        /// <summary>
        /// Writes group codes 1n and 2n for the point's X and Y, where n is PointIndex, e.g. index
        /// 0 gives 10 and 20. The last value has no newline, so the caller adds it.
        /// </summary>
        public static String ExportPoint(Int32 PointIndex, esgPoint point)
        {
            StringBuilder strBuffer = new System.Text.StringBuilder();
            // Values are written with a dot whatever the culture, as DXF readers expect.
            // With SwapXY set, Y is written under the X code and X under the Y code.
            if (SwapXY == false)
            {
                strBuffer.AppendLine(String.Format("1{0}", PointIndex));
                strBuffer.AppendLine(String.Format(CultureInfo.InvariantCulture, "{0}", point.X));
                strBuffer.AppendLine(String.Format("2{0}", PointIndex));
                strBuffer.Append(String.Format(CultureInfo.InvariantCulture, "{0}", point.Y));
            }
            else
            {
                strBuffer.AppendLine(String.Format("1{0}", PointIndex));
                strBuffer.AppendLine(String.Format(CultureInfo.InvariantCulture, "{0}", point.Y));
                strBuffer.AppendLine(String.Format("2{0}", PointIndex));
                strBuffer.Append(String.Format(CultureInfo.InvariantCulture, "{0}", point.X));
            }
            return strBuffer.ToString();
        }

        public static String DatabaseHandle()
        {
            _intDBHandle++;
            // Code 5 is the entity handle. The counter is incremented before use, so the first
            // handle is 2.
            return String.Format("5\r\n{0}", _intDBHandle);
        }

        #endregion

    }
}
