/*
 * Plug-in whose public fields hold a test vector and three result outputs, each created anew per
 * instance.
 */
using ConcreteOutputs;

namespace PlugIns
{
    public class Test : IPlugIn
    {
        /// <summary>
        /// Returns true on every call, with no state checked.
        /// </summary>
        public bool test() => true;
        public ITestVector tvg = new TestVector();
        public ITestResult con = new ConsoleLogger();
        public ITestResult file = new FileLogger();
        public ITestResult mem = new MemoryLogger();
    }
}
