using System.Collections.Generic;
using System.IO;
using Tokenizer;
using Xunit;

namespace Tests
{
    public class TokenizerTests
    {
        static string WriteSource(string text)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void Command_PrintsTokensOneALine_AndSaysWhichFilesItCannotOpen()
        {
            string source = WriteSource("int x; // note\n");
            string program = typeof(CToker).Assembly.Location;

            string output = Run.Dotnet(program, source, source + ".missing");

            Assert.Contains("\n  int\n  x\n  ;\n  //  note \n", output);
            Assert.Contains("Can't open file " + source + ".missing", output);
            Assert.Contains("Please enter name of file to tokenize", Run.Dotnet(program));
        }

        [Fact]
        public void GetTok_SplitsWordsAndPunctuation_KeepsCommentsWhole_AndEndsEachLine()
        {
            var toker = new CToker();
            Assert.True(toker.open(WriteSource("a=f(b); // see\n/* two\n   lines */ c\n")));
            var tokens = new List<string>();
            string tok;
            while ((tok = toker.getTok()) != "")
                tokens.Add(tok);
            toker.close();

            Assert.Equal(new[] { "a", "=", "f", "(", "b", ")", ";", "//  see ", "\n",
                                 "/* two", "\n", "lines */", "c", "\n" }, tokens);
        }

        [Fact]
        public void PeekNextTok_LeavesTheToken_AndPushBackGivesItsTokenNext()
        {
            var toker = new CToker();
            Assert.False(toker.open(Path.Combine(Path.GetTempPath(), "no-such-dir", "x.c")));
            Assert.True(toker.open(WriteSource("a b\n")));

            Assert.Equal("a", toker.peekNextTok());
            Assert.Equal("a", toker.getTok());
            toker.pushBack("[");
            Assert.Equal("[", toker.getTok());
            Assert.Equal("b", toker.getTok());
            Assert.Equal("\n", toker.getTok());
            Assert.Equal("", toker.getTok());
            toker.close();
        }
    }
}
