// Stand-in for the maker's global EmptyArray<T> helper: one shared empty array per element type.
public static class EmptyArray<T>
{
    public static readonly T[] Inst = new T[0];
}
