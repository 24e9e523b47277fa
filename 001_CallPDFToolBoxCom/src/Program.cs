/*
 * Runs a PDFToolBoxCom command on html2pdf.pdf from the program's base directory with the -split
 * option, prints the returned text, then waits for a keypress.
 */
using System;
using System.IO;

namespace Call_PDFToolBoxCom
{
    class Program
    {
        static void Main(string[] args)
        {
            string path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

            PDFToolBoxCom.PDFToolBoxCom PDFToolBox = new PDFToolBoxCom.PDFToolBoxCom();

            string strRetHtml2PDF = PDFToolBox.RunCMD("\"" + Path.Combine(path, "html2pdf.pdf") + "\" -split");
            Console.WriteLine(strRetHtml2PDF);
            
            Console.WriteLine("Please enter any key to continue...");
            // Blocks until a key is pressed, so the printed result stays visible before the
            // program exits.
            Console.ReadKey();
        }
    }}
