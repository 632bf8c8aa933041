/*
 * Writes a test string through a myFileLogger into a file named from tvg.Next(1000), reads the
 * whole file back, and returns true only when the contents match the expected text exactly.
 */
using System;

using filelogger;

namespace PlugIns
{
    public class TestFileLogger : Test
    {

        public bool test()
        {
            String s = "Testing the File Logger\n";
            int ficheiro;
            ficheiro = tvg.Next(1000);
            String ficheirostring = "log" + ficheiro.ToString() + ".txt";
            myfile.writefile(ficheirostring, s);
            sr = new System.IO.StreamReader(ficheirostring);
            String output = sr.ReadToEnd();
            // The expected value is the written text followed by "\r\n", so the test fails if that
            // ending is missing or doubled.
            String expected = "Testing the File Logger\n\r\n";
            Console.WriteLine("\nOutput is ::{0}::", output);
            Console.WriteLine("\nExpected is ::{0}::", expected);
            sr.Close();
            if (!output.Equals(expected)) return false;
            return (true);
        }
        private System.IO.StreamReader sr = null;
        private myFileLogger myfile = new myFileLogger();
    }
}
