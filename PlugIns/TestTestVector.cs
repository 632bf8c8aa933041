/*
 * Prints ten draws from tvg.Next(10), then reads a test case through tvg.Next with an XML file
 * path and reports through con whether it equals a fixed expected string; test returns true only
 * on a match.
 */
using System;


namespace PlugIns
{
  public class TestTestVector : Test
  {
    public bool test()
    {
      int x = 0;
      bool result = false;

      string testDescription = "Testing the Test Vector Generator";
      con.write(testDescription);
      con.write("Displaying the results of Random Number Generator\n");

      
      for(int i = 0;i<10;i++)
      {
        // Next(10) yields values from 1 to 9, since the generator redraws zero.
        x = tvg.Next(10);

        con.write(x.ToString()+"\t");
      }
      string expectedTestCase=null;
      string observedTestCase=null;

      con.write("Checking if Test Vector Generator extracts the next test case correctly\n");
      observedTestCase = tvg.Next("../../../testfile.xml");
      expectedTestCase="first element";

      con.write("Expected output is " + expectedTestCase);
      con.write("Observed output is " + observedTestCase);

      // In C#, string != compares contents rather than references, so a null observed case counts
      // as a mismatch.
      if(observedTestCase!=expectedTestCase)
      {
        con.write("Output is not equal to Expected Test\n");
        result = false;
      }
      else
      {
        con.write("Output is equal to expected");
        result = true;
      }

      return result;
    }
  }
}
