namespace PlugIns
{
    /// <summary>
    /// A source of test vectors: random numbers, and test cases read from a file.
    /// </summary>
    public interface ITestVector
    {
        int Next(int range);
        string Next(string filename);
    }
}
