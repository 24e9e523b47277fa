/*
 * Exposes to COM clients a class that adds two integers and runs a tool file located beside this
 * assembly. The caller's argument string is passed to the tool, and what the tool writes to
 * standard output is returned, or the exception message if starting or reading it throws.
 */
using System;
using System.Reflection;
using System.IO;

using System.Runtime.InteropServices;

namespace PDFToolBoxCom
{
    [Guid("E338B364-0A92-48C2-835F-DFBF7E9D282E")]
    [ComVisible(true)]
    public interface IPDFToolBoxCom
    {
        int Add(int x, int y);
        string RunCMD(string strCmd);
    }

    [ProgId("PDFToolBoxCom.PDFToolBoxCom")]
    [Guid("3212983D-B4E9-4205-A5AB-0F1E78DF10DB")]
    [ComVisible(true)]
    public class PDFToolBoxCom : IPDFToolBoxCom
    {
        public int Add(int x, int y)
        {
            return x + y;
        }

        public string RunCMD(string strCmd)
        {
            string strResult = string.Empty;
            

            //获取工具的路径， 得到工具几个DLL的路径
            string assemblyFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            System.Diagnostics.Process proc = new System.Diagnostics.Process();

            try
            {
                proc.StartInfo.UseShellExecute = false;
                // The tool is found next to this assembly's own file, so the path does not depend
                // on the COM client's working directory.
                proc.StartInfo.FileName = Path.Combine(assemblyFolder, "pdftoolbox.dll");
                proc.StartInfo.Arguments = strCmd;                              //而参数放到这  这个参数
                proc.StartInfo.CreateNoWindow = true;
                proc.StartInfo.RedirectStandardInput = true;
                proc.StartInfo.RedirectStandardOutput = true;
                proc.StartInfo.RedirectStandardError = true;

                proc.Start();
                // Standard error is read asynchronously while standard output is read to its end,
                // so neither pipe fills up and stalls the child.
                proc.BeginErrorReadLine();
                strResult = proc.StandardOutput.ReadToEnd();
                proc.WaitForExit();
                proc.Close();

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return e.Message;

            }

            // An empty string here means the tool wrote nothing to standard output.
            return strResult;
        }

        
    }
}
