/*
 * Splits one encode job into two halves that run at the same time, then joins the results. The
 * input script path comes from the quoted `-i` argument and the output path from the quoted `-o`
 * argument of the lowercased command line. Two copies of the script are written, each trimmed to
 * half the frames. Two QuEnc_.exe processes are started with rewritten arguments, and the code
 * waits for both. Their outputs are joined by a generated `copy /b` batch file, and every
 * temporary file is then deleted.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.VisualBasic;

internal static class Module1
{

    [STAThread]
    public static void Main()
    {
        Console.WriteLine("Please wait while 2CoreEnc processes your command ...");
        int i;
        string Command = Interaction.Command().ToLower();
        // The spaces around `-mpeg2` make it match only as a separate word, not as part of a
        // longer switch.
        Command = Command.Replace(" -mpeg2 ", " -mpeg2mux noaudio ");
        int I1;
        string CommandL, Filename, Output, ExtLcase, x;
        object p;
        // Skipping 4 characters lands just past the opening quote, and the next quote ends the
        // path.
        I1 = Command.IndexOf("-i \"");
        x = Command.Substring(I1 + 4);
        I1 = x.IndexOf("\"");
        Filename = x.Remove(I1);
        I1 = Command.IndexOf("-o \"");
        x = Command.Substring(I1 + 4);
        I1 = x.IndexOf("\"");
        Output = x.Remove(I1);
        if (Output.EndsWith(".mpv"))
        {
            ExtLcase = ".mpv";
        }
        else
        {
            ExtLcase = Path.GetExtension(Output);
        }

        for (i = 1; i <= 2; i++)
        {
            File.Copy(Filename, Filename.Substring(0, Filename.IndexOf(".avs")) + "_" + i + ".avs", true);
            if (i == 1)
            {
                StreamWriter file;
                // Opening in append mode puts the Trim line after the copied script. With
                // FrameCount 101, half one gets Trim(0,50) and half two gets Trim(51,101).
                file = new StreamWriter(Filename.Substring(0, Filename.IndexOf(".avs")) + "_" + 1 + ".avs", true);
                file.Write("\r\n" + "Trim(0,Floor(FrameCount()/2))");
                file.Close();
            }
            else
            {
                StreamWriter file;
                file = new StreamWriter(Filename.Substring(0, Filename.IndexOf(".avs")) + "_" + 2 + ".avs", true);
                file.Write("\r\n" + "Trim(1+Floor(FrameCount()/2),FrameCount())");
                file.Close();
            }
        }
        string[] Args = new string[2];
        Args[0] = Command.Replace(Filename, Filename.Substring(0, Filename.IndexOf(".avs")) + "_" + 1 + ".avs");
        // The text before the first match of the extension gets a suffix, so "c:\v\out.mpv"
        // becomes "c:\v\out_1.mpv".
        Args[0] = Args[0].Replace(Output, Output.Substring(0, Output.IndexOf(ExtLcase)) + "_" + 1 + ExtLcase);
        Args[1] = Command.Replace(Filename, Filename.Substring(0, Filename.IndexOf(".avs")) + "_" + 2 + ".avs");
        Args[1] = Args[1].Replace(Output, Output.Substring(0, Output.IndexOf(ExtLcase)) + "_" + 2 + ExtLcase);
        Process[] Prc = new Process[2];
        p = My.MyProject.Application.Info.DirectoryPath;
        for (i = 1; i <= 2; i++)
        {
            // Both processes start before any wait, so they run concurrently.
            Prc[i - 1] = Process.Start(p + "\\QuEnc_.exe", Args[i - 1]);
        }
        for (i = 1; i <= 2; i++)
        {
            Prc[i - 1].WaitForExit();
        }
        CommandL = "copy /b ";
        for (i = 1; i <= 2; i++)
        {
            if (i == 1)
            {
                CommandL = CommandL + "\"" + Output.Substring(0, Output.IndexOf(ExtLcase)) + "_" + 1 + ExtLcase + "\"" + "+";
            }
            else
            {
                CommandL = CommandL + "\"" + Output.Substring(0, Output.IndexOf(ExtLcase)) + "_" + 2 + ExtLcase + "\"";
            }
        }
        CommandL = CommandL + " \"" + Output + "\"";
        StreamWriter file2;
        file2 = new StreamWriter(Output.Substring(0, Output.IndexOf(ExtLcase)) + "_Merge.bat", false);
        // Each % is doubled because a batch file would otherwise treat it as a variable reference.
        file2.WriteLine(CommandL.Replace("%", "%%"));
        file2.Close();
        // Shell waits for the batch file, so the merge finishes before the parts are deleted.
        Interaction.Shell(Output.Substring(0, Output.IndexOf(ExtLcase)) + "_Merge.bat", AppWinStyle.MinimizedNoFocus, true);
        for (i = 1; i <= 2; i++)
        {
            My.MyProject.Computer.FileSystem.DeleteFile(Output.Substring(0, Output.IndexOf(ExtLcase)) + "_" + i + ExtLcase);
            My.MyProject.Computer.FileSystem.DeleteFile(Filename.Substring(0, Filename.IndexOf(".avs")) + "_" + i + ".avs");
        }
        My.MyProject.Computer.FileSystem.DeleteFile(Output.Substring(0, Output.IndexOf(ExtLcase)) + "_Merge.bat");
    }

}
