/*
 * Tests CToker in-process by writing source text to a temp file and reading tokens until getTok
 * returns the empty string. The built command is tested by running its assembly through dotnet
 * with file names as arguments.
 */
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

        static List<string> Tokens(string text)
        {
            var toker = new CToker();
            Assert.True(toker.open(WriteSource(text)));
            var tokens = new List<string>();
            string tok;
            // getTok returns "" once input is exhausted, which ends the loop, so "" can never
            // appear among the collected tokens.
            while ((tok = toker.getTok()) != "")
                tokens.Add(tok);
            toker.close();
            return tokens;
        }

        [Fact]
        public void Command_PrintsTokensOneALine_AndSaysWhichFilesItCannotOpen()
        {
            string source = WriteSource("int x; // note\n");
            string program = typeof(CToker).Assembly.Location;

            string output = Run.Dotnet(program, source, source + ".missing");

            // Each token prints on its own line after two spaces. A line comment comes out as
            // "//", two spaces, its text and a trailing space, so "// note" shows as "//  note ".
            Assert.Contains("\n  int\n  x\n  ;\n  //  note \n", output);
            Assert.Contains("Can't open file " + source + ".missing", output);
            Assert.Contains("Please enter name of file to tokenize", Run.Dotnet(program));
        }

        [Fact]
        public void GetTok_SplitsWordsAndPunctuation_KeepsCommentsWhole_AndEndsEachLine()
        {
            Assert.Equal(new[] { "a", "=", "f", "(", "b", ")", ";", "//  see ", "\n",
                                 "/* two", "\n", "lines */", "c", "\n" }, Tokens("a=f(b); // see\n/* two\n   lines */ c\n"));
        }

        [Fact]
        public void GetTok_SplitsCodeFromCommentsThatTouchIt_AndReadsPastBlankCommentLinesAndMarkersInLineComments()
        {
            Assert.Equal(new[] { "x", ";", "//  a ", "\n" }, Tokens("x;// a\n"));
            Assert.Equal(new[] { "x", ";", "/* a */", "y", "\n" }, Tokens("x;/* a */y\n"));
            // A blank line inside a block comment yields its own "\n" token, giving two in a row.
            Assert.Equal(new[] { "/* a", "\n", "\n", "b */", "\n", "x", "\n" }, Tokens("/* a\n\nb */\nx\n"));
            Assert.Equal(new[] { "//  'a ", "\n", "//  /* b ", "\n", "x", "\n" }, Tokens("// 'a\n// /* b\nx\n"));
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
