// Stand-in for the maker's global Tuple types: System.Tuple with value equality, reachable from files that do
// not import System (a global type is found before any using, so it never clashes with System.Tuple).
public class Tuple<T1, T2> : System.Tuple<T1, T2>
{
    public Tuple(T1 item1, T2 item2) : base(item1, item2)
    {
    }
}

public class Tuple<T1, T2, T3> : System.Tuple<T1, T2, T3>
{
    public Tuple(T1 item1, T2 item2, T3 item3) : base(item1, item2, item3)
    {
    }
}

public static class Tuple
{
    public static Tuple<T1, T2> Create<T1, T2>(T1 item1, T2 item2)
    {
        return new Tuple<T1, T2>(item1, item2);
    }
}
