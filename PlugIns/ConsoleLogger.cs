using System;

namespace PlugIns
{
  /// <summary>
  /// To create a plug_in class :
  /// 1 - make it implement the PlugIns.ITestResult
  /// 2 - copy the dll into the "plugins" assembly otherwise 
  ///     the assembly will not be found
  /// </summary>
  public class ConsoleLogger: PlugIns.ITestResult
  {
    /// <summary>
    /// WriteLine adds its own newline, so output ends with two line breaks, one blank line.
    /// </summary>
    public void write(string consolemessage)=> Console.WriteLine("\n"+ consolemessage +"\n");

  }
}
