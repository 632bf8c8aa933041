/*
 * Runs three tokenizer test cases: each case takes a file name and then an expected listing from
 * tvg, opens the file with ct, joins its tokens into output and compares the result with expected.
 * The fields nextcase, expected and output carry each case from test() into writeboth and Process,
 * and they are cleared after every case. Reports go to con and file, and only the pass or fail
 * lines also go to mem.
 */
using System;
using Tokenizer;
namespace PlugIns
{
  public class PlugIn1 : Test
  { CToker ct = new CToker();         // object named ct
    bool testresult = true;
    int count = 0;
    string nextcase = null;
    string expected = null;
    string output = null;
    string title  = "Testing the Tokenizer\n";
    /// <summary>
    /// Writes the title to con only, so file never gets it.
    /// </summary>
    public PlugIn1()
    {
      nextcase = null;
      expected = null;
      output = null;
      con.write(title);
    }
    void writeboth(string number)
    {
      con.write(@"Test Case " + number + "\t" + nextcase + "\n");
      con.write("=====================================");
      con.write("Test Result Expected\n" + expected + "\n");
      file.write(@"Test Case " + number + "\t" + nextcase + "\n");
      file.write("=====================================");
      file.write("Test Result Expected\n" + expected + "\n");
    }
    /// <summary>
    /// Writes the failure report to all three outputs.
    /// </summary>
    void writeiftrue(string number)
    {
      con.write("\n Output is not equal to expected\n" + "\tTest Case " + number + " Failed");
      file.write("\n Output is not equal to expected\n" + "\tTest Case " + number + " Failed");
      mem.write("\n Output is not equal to expected\n" + "\tTest Case " + number + " Failed");
    }
    /// <summary>
    /// Writes the success report to all three outputs.
    /// </summary>
    void writeiffalse(string number)
    {
      con.write("\n Output is equal to expected\n" + "\tTest Case " + number + " Succeeded");
      file.write("\n Output is equal to expected\n" + "\tTest Case " + number + " Succeeded");
      mem.write("\n Output is equal to expected\n" + "\tTest Case " + number + " Succeeded");
    }
    void writeprocessing(string msg)
    {
      // The header is always built from nextcase and replaces whatever msg was passed in.
      msg = "Processing file " + nextcase;
      con.write("\n" + msg + "\n");
      file.write("\n" + msg + "\n");
      string temp = new string('-', msg.Length);
      con.write(temp);
      file.write(temp);
    }
    void Process(string msg, string number)
    {
      writeprocessing(msg);
      string tok = "";
      // An empty string from getTok ends the token stream.
      while ((tok = ct.getTok()) != "")
      {
        tok.Trim();
        if (tok != "\n")
        {
          // Concatenating onto the initial null gives just the token, so the tokens "a" and "b"
          // build "a\r\nb\r\n". Expected must match this exactly, including the final "\r\n".
          output += tok;
          output += "\r\n";
        }
      }
      con.write("Test Result Observed\n" + output + "\n");
      file.write("Test Result Observed\n" + output + "\n");
      // If the file yields no tokens, output stays null and differs from any non-null expected, so
      // the case fails.
      if (output != expected)
      {
        testresult = false;
        writeiftrue(number);
      }
      else
        writeiffalse(number);
      ct.close();
    }
    public bool test()
    {
      try
      {
        for (int i = 0; i < 3; i++)
        {
          // Each case takes two values in order, first the file name and then the expected
          // listing.
          nextcase = tvg.Next("../../../elems.xml");
          expected = tvg.Next("../../../elems.xml");
          // count is never reset, so numbering continues if test() runs again.
          count++;
          string icount = count.ToString();
          writeboth(icount);
          string msg = null;
          // A file that won't open fails the run, but the loop still goes on to the next case.
          if (ct.open(nextcase) == false)
          {
            msg = "Can't open file " + nextcase;
            testresult = false;
            con.write("\n" + msg + "\n");
            file.write("\n" + msg + "\n");
          }
          else
          {
            Process(msg, icount);
          }
          // Clearing these fields keeps one case's output from adding to the next case's.
          nextcase = "";
          expected = "";
          output = null;  // resets the output string
        }
      }
      catch (Exception exc)
      {
        // An exception stops the cases that remain.
        testresult = false;
        con.write("Exception thrown in Plugin1.cs " + exc.Message + exc.StackTrace);
        file.write("Exception thrown in Plugin1.cs " + exc.Message + exc.StackTrace);
      }
      // testresult is only ever set to false, so one failing case, a file that can't be opened (as
      // when the vectors run out) or an exception fails the whole run.
      return testresult;
    }
  }
}
