namespace LorriTra
{
    /// <summary>
    /// Two values kept together, such as a bank pack and whether its discounted version is shown.
    /// </summary>
    public class Pair<TFirst, TSecond>
    {
        public Pair(TFirst first, TSecond second)
        {
            First = first;
            Second = second;
        }

        public TFirst First { get; private set; }

        public TSecond Second { get; private set; }
    }
}
