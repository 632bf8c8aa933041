namespace PlugIns
{
    /// <summary>
    /// A logger that a plug-in writes its results through.
    /// </summary>
    public interface ITestResult
    {
        void write(string message);
    }
}
