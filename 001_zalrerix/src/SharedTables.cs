/// <summary>
/// Holds two static Hashtable fields with no initializer, so both stay null until something assigns
/// them.
/// </summary>
internal class SharedTables
{
    internal static System.Collections.Hashtable ValueTable;
    internal static System.Collections.Hashtable NameTable;
}
