using System;
using System.IO;
using System.Reflection;

namespace TestHarness
{
    /// <summary>
    /// Loads every dll in the "plugins" folder, creates each class that implements PlugIns.IPlugIn
    /// and runs its own public test(), the most derived one, since the plug-ins hide Test.test().
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            foreach (string dll in Directory.GetFiles("plugins", "*.dll"))
                foreach (Type type in Assembly.LoadFrom(dll).GetTypes())
                    if (type.IsClass && !type.IsAbstract && type.GetInterface("PlugIns.IPlugIn") != null)
                    {
                        bool passed = (bool)type.GetMethod("test").Invoke(Activator.CreateInstance(type), null);
                        Console.WriteLine("{0} {1}", type.Name, passed ? "passed" : "failed");
                    }
        }
    }
}
