// Stand-in for Downloader.exe, the updater that MainForm starts when the user accepts an update.
// It downloads nothing: it writes the path it was handed to its output and to downloader.log
// in the current folder.
using System;
using System.IO;

namespace Downloader
{
    class Program
    {
        static void Main(string[] args)
        {
            string strPath = string.Join(" ", args);
            Console.WriteLine(strPath);
            File.AppendAllText("downloader.log", strPath + Environment.NewLine);
        }
    }
}
