/*
 * Tests the toolbox through its interface: adding two numbers, splitting a generated two-page PDF
 * into one file per page, and RunCMD's behaviour when its tool is missing or floods standard
 * error. The last test swaps out the tool file and restores it in a finally block.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

namespace PDFToolBoxCom.Tests
{
    public class PDFToolBoxComTests
    {
        IPDFToolBoxCom PDFToolBox = new PDFToolBoxCom();

        [Fact]
        public void AddReturnsTheSum()
        {
            Assert.Equal(5, PDFToolBox.Add(2, 3));
        }

        [Fact]
        public void RunCMDSplitsAPdfIntoOneFileAPage()
        {
            string dir = Directory.CreateTempSubdirectory().FullName;
            string pdf = Path.Combine(dir, "two.pdf");
            StringBuilder text = new StringBuilder("%PDF-1.4\n");
            string page = "<</Type/Page/Parent 2 0 R/MediaBox[0 0 9 9]>>";
            string[] objs = { "<</Type/Catalog/Pages 2 0 R>>", "<</Type/Pages/Kids[3 0 R 4 0 R]/Count 2>>", page, page };
            string xref = "xref\n0 5\n0000000000 65535 f \n";
            for (int i = 0; i < objs.Length; i++)
            {
                // Each entry records the offset before its object is appended; all text is ASCII,
                // so character counts equal byte offsets, e.g. object 1 starts at 9, after the
                // header.
                xref += $"{text.Length:D10} 00000 n \n";
                text.Append($"{i + 1} 0 obj{objs[i]}endobj\n");
            }
            File.WriteAllText(pdf, $"{text}{xref}trailer<</Size 5/Root 1 0 R>>\nstartxref\n{text.Length}\n%%EOF\n");

            string result = PDFToolBox.RunCMD(pdf + " -split");

            Assert.Contains("two-2.pdf", result);
            // The source file plus one file per page.
            Assert.Equal(3, Directory.GetFiles(dir).Length);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void RunCMDReturnsTheErrorWhenTheToolCannotStartAndEndsWhenItFillsStandardError()
        {
            string tool = Path.Combine(AppContext.BaseDirectory, "pdftoolbox.dll");
            File.Move(tool, tool + ".away");
            try
            {
                Assert.Contains("pdftoolbox.dll", PDFToolBox.RunCMD("x.pdf -split"));
                File.WriteAllText(tool, "#!/bin/sh\nhead -c 99999 /dev/zero >&2\n");
                File.SetUnixFileMode(tool, UnixFileMode.UserRead | UnixFileMode.UserExecute);
                // 99999 bytes on standard error can outgrow a pipe buffer, so the 9-second limit
                // fails the test if RunCMD hangs.
                Assert.True(System.Threading.Tasks.Task.Run(() => PDFToolBox.RunCMD("")).Wait(9000));
            }
            finally
            {
                // Overwriting replaces the script with the real tool.
                File.Move(tool + ".away", tool, true);
            }
        }
    }
}
