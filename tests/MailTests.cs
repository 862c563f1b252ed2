/*
 * Sends one message through MapiMailMessage.ShowDialog, checks the lines that the mail library
 * writes to mail.txt in a fresh folder, and then deletes that folder.
 */
using System;
using System.IO;
using selnoMex;
using Xunit;

namespace Tests
{
    // Goes through the stand-in libMAPI32.so (stubs/mapi32.c), which records the call in MAPI_RECORD_DIR.
    public class MailTests
    {
        [Fact]
        public void ShowDialogHandsMessageToMailClient()
        {
            string dir = Path.Combine(Path.GetTempPath(), "mapi-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // MAPI_RECORD_DIR names the unique folder where mail.txt is expected, so parallel or
            // repeated runs do not read each other's records.
            Environment.SetEnvironmentVariable("MAPI_RECORD_DIR", dir);

            MapiMailMessage message = new MapiMailMessage("Subject", "Body");
            message.Recipients.Add("ann@example.com", "Ann", MapiMailMessage.RecipientType.To);
            // This recipient has no display name, so the record shows the address in the name slot
            // and "(null)" as the address.
            message.Recipients.Add("bob@example.com", MapiMailMessage.RecipientType.CC);
            message.Files.Add("/tmp/report.txt");
            message.ShowDialog();

            Assert.Equal(new[] {
                "flags: 9",
                "subject: Subject",
                "body: Body",
                "recipient: class=1 name=Ann address=ann@example.com",
                "recipient: class=2 name=bob@example.com address=(null)",
                "attachment: /tmp/report.txt" }, File.ReadAllLines(Path.Combine(dir, "mail.txt")));
            Directory.Delete(dir, true);
        }
    }
}
