/*
 * Prints a message to the console after round-tripping it through an in-memory stream as UTF-16
 * bytes and decoding it back to characters.
 */
using System;
using System.Text;
using System.IO;
namespace PlugIns
{     
    public class MemoryLogger :ITestResult   
    {
        public void write(string memorymessage)
        {
            Console.WriteLine("Inside Memory Logger:\n");          
            Encoding unicode = Encoding.Unicode;
            Byte[] byteArray1 = unicode.GetBytes(memorymessage);
            Int32 bytesRead;
            Byte[] byteArray2;
            Char[] charArray;
            using (MemoryStream mStream = new MemoryStream(100))
            {
                mStream.Write(byteArray1, 0, byteArray1.Length);

                // Writing leaves the position at the end, so rewinding is needed or Read would
                // return no bytes.
                mStream.Seek(0, SeekOrigin.Begin);
                byteArray2 = new Byte[mStream.Length];
                bytesRead = mStream.Read(byteArray2, 0, byteArray1.Length);
                // Sizing uses bytesRead, e.g. "Hi" gives 4 bytes and 2 chars.
                charArray = new Char[unicode.GetCharCount(byteArray2, 0, bytesRead)];
                Decoder decoder = unicode.GetDecoder();
                decoder.GetChars(byteArray2, 0, bytesRead, charArray, 0);
                Console.WriteLine(charArray);
            }
        }
    }
}
