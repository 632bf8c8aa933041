using System;
using System.IO;
using PlugIns;

namespace ConcreteOutputs
{
    /// <summary>
    /// Appends each message to FileLogger.log in the working directory; making a logger keeps
    /// what earlier ones wrote.
    /// </summary>
    public class FileLogger : ITestResult
    {
        public const string FileName = "FileLogger.log";

        public void write(string filemessage) => File.AppendAllText(FileName, filemessage + Environment.NewLine);
    }
}
