using System.Collections.Generic;

class StringSwitchTable
{
    internal static System.Collections.Generic.Dictionary<string, int> Indices;
}
