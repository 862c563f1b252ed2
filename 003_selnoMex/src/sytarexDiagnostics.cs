/*
 * Opens diag.log in the folder taken from the executable path, overwriting any earlier log, and
 * writes each message as a line.
 */
using System.IO;
using System.Windows.Forms;

namespace selnoMex {
public class sytarexDiagnostics {
	StreamWriter objStream;

  public sytarexDiagnostics()
		{
      objStream = new StreamWriter(sytarexFileSpec.ExtractPath(Application.ExecutablePath) + "diag.log", false);
			Log("Diagnostics Started ");
		}

		~sytarexDiagnostics()
		{
			objStream = null;
		}

		public void Log(string Msg)
		{
			Log(Msg, 0);
		}

		public void Log(string Msg, int Level)
		{
			// Each line is flushed at once, so the file holds the message as soon as Log returns.
			objStream.WriteLine(Msg);
      objStream.Flush();
  }
}
}
