namespace PlugIns
{
    /// <summary>
    /// A plug-in the test harness finds in the "plugins" folder and runs.
    /// </summary>
    public interface IPlugIn
    {
        bool test();
    }
}
