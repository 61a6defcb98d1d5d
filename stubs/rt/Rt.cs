// Stand-in for the RAR console tool that LocalManga runs as AppData/rt.com (Mono runs a managed
// exe whatever its name). It answers only the two calls the program makes, and reads the archive
// with Debian's bsdtar (libarchive-tools):
//   lb -p<pwd> <archive>                     prints the bare entry names, one a line;
//   e -p<pwd> -y <archive> <entry> <folder>  writes the entry, without its folders, into folder.
// An archive it cannot open with that password gets "错误的密码" on standard error.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

static class Rt
{
    static int Main(string[] args)
    {
        string pwd = "";
        List<string> rest = new List<string>();
        for (int i = 1; i < args.Length; i++)
        {
            if (args[i].StartsWith("-p")) pwd = args[i].Substring(2);
            else if (args[i] != "-y") rest.Add(args[i]);
        }
        TextWriter output = new StreamWriter(Console.OpenStandardOutput(), new UTF8Encoding(false));
        TextWriter error = new StreamWriter(Console.OpenStandardError(), new UTF8Encoding(false));
        bool list = args.Length > 0 && args[0] == "lb";
        string target = list ? null : Path.Combine(rest[2], Path.GetFileName(rest[1]));
        Process p = Process.Start(new ProcessStartInfo("bsdtar", "--passphrase " + Quote(pwd) + (list ? " -tf " : " -xOf ") + Quote(rest[0]) + (list ? "" : " " + Quote(rest[1])))
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            RedirectStandardInput = true
        });
        p.StandardInput.Close();
        using (Stream to = list ? (Stream)new MemoryStream() : File.Create(target))
        {
            p.StandardOutput.BaseStream.CopyTo(to);
            if (list) output.Write(Encoding.UTF8.GetString(((MemoryStream)to).ToArray()));
        }
        string err = p.StandardError.ReadToEnd();
        p.WaitForExit();
        if (p.ExitCode != 0)
        {
            if (target != null) File.Delete(target);
            error.WriteLine(err.Trim());
            error.WriteLine("错误的密码");
        }
        else if (!list)
        {
            output.WriteLine("RT stand-in (bsdtar)");
            output.WriteLine("正在提取  " + target + "  OK");
        }
        output.Flush();
        error.Flush();
        return p.ExitCode;
    }

    static string Quote(string value)
    {
        return "\"" + value.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
    }
}
