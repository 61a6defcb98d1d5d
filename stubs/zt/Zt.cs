// Stand-in for the 7-Zip console that LocalManga runs as AppData/zt.com (Mono runs a managed exe
// whatever its name). It runs Debian's 7z (p7zip-full) with the same arguments and writes 7z's
// output, then its error output, to its standard output, ending with 7z's exit code.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

static class Zt
{
    static int Main(string[] args)
    {
        Process p = Process.Start(new ProcessStartInfo("7z", string.Join(" ", args.Select(Quote)))
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            RedirectStandardInput = true,
            StandardOutputEncoding = Encoding.UTF8,
            StandardErrorEncoding = Encoding.UTF8
        });
        // An empty -p makes 7z ask on standard input: closing it gives 7z an answer at once.
        p.StandardInput.Close();
        Task<string> err = p.StandardError.ReadToEndAsync();
        string outStr = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        TextWriter output = new StreamWriter(Console.OpenStandardOutput(), new UTF8Encoding(false));
        output.Write(outStr);
        output.Write(err.Result);
        output.Flush();
        return p.ExitCode;
    }

    static string Quote(string value)
    {
        return "\"" + value.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
    }
}
