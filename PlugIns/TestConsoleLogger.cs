using System;

namespace PlugIns
{
    /// <summary>
    /// Test entry for the console logger; it writes the same text through both channels so the
    /// outputs can be compared.
    /// </summary>
    public class TestConsoleLogger : Test
    {
        public bool test()
        {
            bool result = true;
            con.write("Testing the Console Logger\n");

            //This is the string that gets written to the console logger
            string text = "Hi this is a test for Console Logger";

            Console.WriteLine("/*Console Logger printing*/");
                con.write(text);

            Console.WriteLine("/*Console is printing*/");
            Console.WriteLine(text);

            // Always true, since nothing here checks what was written.
            return result;
        }
    }
}
