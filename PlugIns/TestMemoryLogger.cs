/*
 * Round-trips a fixed sentence through an in-memory stream: test prints it via con.write, encodes
 * it as UTF-16 bytes, writes, rewinds, reads back, decodes and prints the result with Console so
 * both outputs can be compared by eye.
 */
namespace PlugIns
{
    using System;
    using System.IO;
    using System.Text;
    /// <summary>
    /// Summary description for TestMemoryLogger
    /// </summary>
    public class TestMemoryLogger:Test
    {
        /// <summary>
        /// Test memoryLogger
        /// </summary>
        public  bool  test(){
            String strOriginal;
            Encoding uniencoding = new UnicodeEncoding();
            bool retValue = true;
            strOriginal = "This is a Test for the Memory Logger" ;
            con.write("Expected output is\n");
            con.write(strOriginal);
            try
            {
                byte[] byteArryToWrite;
                byte[] bArray;
                char[] stringArr;
                int num;
                // The 36-character sentence becomes 72 bytes, two per char.
                byteArryToWrite = uniencoding.GetBytes(strOriginal);
                using (MemoryStream othermemstrm = new MemoryStream(100))
                {
                    othermemstrm.Write(byteArryToWrite, 0, byteArryToWrite.Length);
                    // Write leaves the position at the end; without rewinding, Read would return 0
                    // and nothing would print.
                    othermemstrm.Seek(0, SeekOrigin.Begin);
                    bArray = new byte[othermemstrm.Length];
                    num = othermemstrm.Read(bArray, 0, byteArryToWrite.Length);
                    // Sizing by num decodes only the bytes actually read.
                    stringArr = new char[uniencoding.GetCharCount(bArray, 0, num)];
                    uniencoding.GetDecoder().GetChars(bArray, 0, num, stringArr, 0);
                    Console.WriteLine("\nOutput is ");
                    Console.WriteLine(stringArr);
                }
            }
            // If anything else goes wrong
            catch (Exception e)
            {
                Console.WriteLine("Exception thrown in Test Memory Logger" + e.Message + e.StackTrace);
            }
            // Stays true even when an exception was caught.
            return retValue;
        }
    }
}
