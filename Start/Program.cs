namespace LorriTra.Start
{
    /// <summary>
    /// The program's start: it does the engine's part.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
        }
    }
}
