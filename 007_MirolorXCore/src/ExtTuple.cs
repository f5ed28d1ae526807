namespace Mirolor.XCore
{
    /// <summary>
    /// Three values kept together, each of which can be set again (System.Tuple's items are
    /// read-only).
    /// </summary>
    public class ExtTuple<T1, T2, T3>
    {
        public ExtTuple(T1 item1, T2 item2, T3 item3)
        {
            Item1 = item1;
            Item2 = item2;
            Item3 = item3;
        }

        public T1 Item1 { get; set; }

        public T2 Item2 { get; set; }

        public T3 Item3 { get; set; }
    }
}
