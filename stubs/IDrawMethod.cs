// Stand-in for the host program's plug-in interface: the host loads classes that implement it.
using System;
using System.Collections.Generic;

namespace MainFormWithIterface
{
    public interface IDrawMethod
    {
        (string[] hints, Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>> runner) DrawMethod();
    }
}
