using System.IO;

namespace filelogger
{
    /// <summary>
    /// Writes a file afresh with the given contents followed by "\r\n", on every OS.
    /// </summary>
    public class myFileLogger
    {
        public void writefile(string filename, string contents) => File.WriteAllText(filename, contents + "\r\n");
    }
}
