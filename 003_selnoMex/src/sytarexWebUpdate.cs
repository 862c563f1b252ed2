namespace selnoMex
{
    using System;
    using System.Net;
    using System.Text;

    using System.Windows.Forms;
    using System.Xml;

    using selnoMex.WebUpdate;

    /// <summary>The sytarexWebUpdate class provides capabilities to programatically check for application updates.</summary>
    /// <remarks>computer generated updates should be served from an HTTP location for optimal download performance.</remarks>
    public class sytarexWebUpdate
    {
        /// <summary>The Product Name as it appears in the XML document. Case insensitive.</summary>
        public string ProductName = "";
        /// <summary>The Product Version as it should compare to the XML document. The version to be updated from.</summary>
        public string ProductVersion = "";
        /// <summary>The path, file or URL to an XML update document.</summary>
        public string XMLUpdateURL = "";
        /// <summary>Additional setup parameters. These parameters will be passed to the setup executable.</summary>
        public string SetupParameters = "";
        /// <summary>Specifies the attribute in the XML document that specifies the download URL. Default is "URL"</summary>
        public string UpdateDownloadAttribute = "URL";
        /// <summary>A value from the UpdateCompareLevel enumeration. Specifies the level at which values will be compared contained in the XML document.</summary>
        public UpdateCompareLevel VersionCompare = UpdateCompareLevel.Patch;

        /// <summary>Initializes a new instance of the <see cref="sytarexWebUpdate" /> class.</summary>
        /// <param name="ProductName">The product name.</param>
        /// <param name="ProductVersion">The product version.</param>
        /// <param name="XMLUpdateURL">The XML update URL.</param>
        /// <param name="SetupParameters">The setup parameters.</param>
        /// <param name="VersionCompare">The version compare.</param>
        public sytarexWebUpdate(string ProductName, string ProductVersion, string XMLUpdateURL, string SetupParameters, UpdateCompareLevel VersionCompare)
        {
            this.ProductName = ProductName;
            this.ProductVersion = ProductVersion;
            this.XMLUpdateURL = XMLUpdateURL;
            this.VersionCompare = VersionCompare;
            this.SetupParameters = SetupParameters; 
        }

        /// <summary>Displays an HTML dialog showing the update history of the application.</summary>
        /// <exception cref="Exception"><c>Exception</c>.</exception>
        public void ShowReleaseHistory()
        {
            XmlDocument doc = new XmlDocument();

            try
            {
                using (XmlReader reader = XmlReader.Create(XMLUpdateURL, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit }))
                    doc.Load(reader);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            if (!ProductName.Equals(sytarexXML.GetAttribute(doc.DocumentElement, "ProductName"), StringComparison.OrdinalIgnoreCase))
            {
                throw new Exception("The specified Product Name does not match the Product Name in the XMLUpdateURL.");
            }

            frmWebUpdate frm = new frmWebUpdate();
            frm.SetUpdateHistory(BuildHistoryHTML(doc));
            frm.ShowDialog();
        }

        /// <summary>
        /// Checks for a program update once more than the given number of days have passed since the last automatic check.
        /// The user is only prompted when an update is available.
        /// </summary>
        public void AutoUpdateCheck(int IntervalDays)
        {
            DateTime dLast;
            
            try
            {
                dLast = DateTime.FromOADate(Double.Parse(selnoMex.sytarexRegistry.AppSetting.Load("LastAutoUpdate", "0")));
            } 
            catch
            {
                dLast = DateTime.Today;
            }

            DateTime dNow = DateTime.Today;
            
            if (dNow.Subtract(dLast).Days > IntervalDays)
            {
                selnoMex.sytarexRegistry.AppSetting.Save("LastAutoUpdate", DateTime.Today.ToOADate().ToString());
                DoCheckForUpdate(true);
            }
        }

        /// <summary>Checks the update URL to see if there is a new version available</summary>
        /// <returns></returns>
        /// <remarks>If no update is available or the user declines the upate then false is returned.</remarks>
        public bool CheckForUpdate()
        {
            return CheckForUpdate(false);
        }

        public bool CheckForUpdate(bool Silent)
        {
            try
            {
                return DoCheckForUpdate(Silent);
            } 
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error checking for Web Update\n\n" + ex.Message, "Web Update", 
                                                     MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return false;
        }

        /// <summary>workhorse method for checking to see if there's an update available.</summary>
        /// <returns></returns>
        private bool DoCheckForUpdate(bool Silent)
        {
            XmlDocument doc = new XmlDocument();

            try
            {
                //Don't catch the exception here because we want to know if there's a problem
                using (XmlReader reader = XmlReader.Create(XMLUpdateURL, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit }))
                    doc.Load(reader);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            if (!ProductName.Equals(sytarexXML.GetAttribute(doc.DocumentElement, "ProductName"), StringComparison.OrdinalIgnoreCase))
            {
                throw new Exception("The specified Product Name does not match the Product Name in the XMLUpdateURL.");
            }

            //Sanity check
            if (!sytarexXML.GetAttribute(doc.DocumentElement, "ProductVersion").Equals(sytarexXML.GetAttribute((XmlElement)doc.DocumentElement.FirstChild, "Version")))
            {
                throw new Exception("The current Product Version does not match the Release Version.");
            }

            //Make sure a later version is available
            frmWebUpdate frm = new frmWebUpdate();
            frm.DownloadURL = sytarexXML.GetAttribute(doc.DocumentElement, UpdateDownloadAttribute);
            frm.SetupParameters = SetupParameters;

            if (VersionNumber(sytarexXML.GetAttribute(doc.DocumentElement, "ProductVersion")) > VersionNumber(ProductVersion))
            {
                frm.SetUpdateAvailable(BuildReleaseHTML(doc));
                frm.ShowDialog();
                return true;
            }
            else
            {
                if (!Silent)
                {
                    frm.SetNoUpdatesAvailable();                    
                    frm.ShowDialog();
                }

                return false;
            }
        }

        /// <summary>
        /// Converts the included XML document to HTML source code.
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        private string BuildReleaseHTML(XmlDocument doc)
        {
            StringBuilder s = new StringBuilder("<html>");
            s.AppendLine("<style>");
            s.AppendLine("<!--");
            s.AppendLine("body { font-family: Arial; font-size: 10pt; }");
            s.AppendLine("h1   { font-family: Arial; font-size: 14pt; color: #000080; font-weight: bold; margin-left:0; margin-right:0; margin-top:28 }");
            s.AppendLine("h2   { font-family: Arial; font-size: 10pt; color: #000080; font-weight: bold; margin-top:0; margin-bottom:4}");
            s.AppendLine("h3   { font-family: Arial; font-size: 10pt; color: #000080; font-weight: bold; margin-top:12; margin-bottom:4}");
            s.AppendLine("p    { font-family: Arial; font-size: 8pt; margin-top: 6; margin-bottom: 2 }");
            s.AppendLine("li   { margin-top: 2; margin-bottom: 2 }");
            s.AppendLine("ul   { margin-top: 2; margin-bottom: 2 }");
            s.AppendLine("ol   { margin-top: 2; margin-bottom: 2 }");
            s.AppendLine("tr   { font-family: Arial; font-size: 10pt }");
            s.AppendLine("-->");
            s.AppendLine("</style>");
            s.AppendLine("<body style=\"border: 1px solid #808080;\" \"borderStyle:'solid';\" \"borderWidth:5;\" bgcolor=\"#F5F5F5\">");

            foreach (XmlElement elem in doc.DocumentElement)
            {
                if (VersionNumber(sytarexXML.GetAttribute(elem, "Version")) > VersionNumber(ProductVersion))
                {
                    string title = "Version " + sytarexXML.GetAttribute(elem, "Version");
                    string date = sytarexXML.GetAttribute(elem, "Date");
                    if (date.Length > 0)
                        title += " - " + date;

                    s.AppendLine("<p><h2>" + WebUtility.HtmlEncode(title) + "</h2></p>");
                    s.AppendLine("<ul>");

                    foreach (XmlNode release in elem.ChildNodes)
                    {
                        s.AppendLine("<li>" + WebUtility.HtmlEncode(release.InnerText) + "</li>");
                    }

                    s.AppendLine("</ul>");
                }
            }

            s.Append("<html>");

            return s.ToString();
        }

        /// <summary>
        /// Converts the included XML document to HTML source code.
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        private string BuildHistoryHTML(XmlDocument doc)
        {
            StringBuilder s = new StringBuilder("<html>");
            s.AppendLine("<style>");
            s.AppendLine("<!--");
            s.AppendLine("body { font-family: Arial; font-size: 10pt; }");
            s.AppendLine("h1   { font-family: Arial; font-size: 14pt; color: #000080; font-weight: bold; margin-left:0; margin-right:0; margin-top:28 }");
            s.AppendLine("h2   { font-family: Arial; font-size: 10pt; color: #000080; font-weight: bold; margin-top:0; margin-bottom:4}");
            s.AppendLine("h3   { font-family: Arial; font-size: 10pt; color: #000080; font-weight: bold; margin-top:12; margin-bottom:4}");
            s.AppendLine("p    { font-family: Arial; font-size: 8pt; margin-top: 6; margin-bottom: 2 }");
            s.AppendLine("li   { margin-top: 2; margin-bottom: 2 }");
            s.AppendLine("ul   { margin-top: 2; margin-bottom: 2 }");
            s.AppendLine("ol   { margin-top: 2; margin-bottom: 2 }");
            s.AppendLine("tr   { font-family: Arial; font-size: 10pt }");
            s.AppendLine("-->");
            s.AppendLine("</style>");
            s.AppendLine("<body style=\"border: 1px solid #808080;\" \"borderStyle:'solid';\" \"borderWidth:5;\" bgcolor=\"#F5F5F5\">");

            foreach (XmlElement elem in doc.DocumentElement)
            {
                string title = "Version " + sytarexXML.GetAttribute(elem, "Version");
                string date = sytarexXML.GetAttribute(elem, "Date");
                
                if (date.Length > 0)
                    title += " - " + date;

                s.AppendLine("<p><h2>" + WebUtility.HtmlEncode(title) + "</h2></p>");
                s.AppendLine("<ul>");

                foreach (XmlNode release in elem.ChildNodes)
                {
                    s.AppendLine("<li>" + WebUtility.HtmlEncode(release.InnerText) + "</li>");
                }

                s.AppendLine("</ul>");
            }

            s.Append("<html>");

            return s.ToString();
        }

        private long VersionNumber(string VersionString)
        {
            string[] v = VersionString.Split('.');
            string vers;

            if (VersionCompare == UpdateCompareLevel.Build)
            {
                vers = long.Parse(v[0]).ToString("000") +
                       long.Parse(v[1]).ToString("000") +
                       long.Parse(v[2]).ToString("000") +
                       long.Parse(v[3]).ToString("0000");
            }
            else if (VersionCompare == UpdateCompareLevel.Patch)
            {
                vers = long.Parse(v[0]).ToString("000") +
                       long.Parse(v[1]).ToString("000") +
                       long.Parse(v[2]).ToString("000");
            }
            else if (VersionCompare == UpdateCompareLevel.Minor)
            {
                vers = long.Parse(v[0]).ToString("000") +
                       long.Parse(v[1]).ToString("000");
            }
            else
            {
                vers = long.Parse(v[0]).ToString("000");
            }

            return long.Parse(vers);
        }

        public enum UpdateCompareLevel
        {
            Major = 0, Minor = 1, Patch = 2, Build = 3
        }
    }
}
