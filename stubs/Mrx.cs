// Stand-in for the CAD system's plug-in API: draws nothing, records each call as a line in Calls.
using System.Collections.Generic;

namespace Mrx.Plugin
{
    public struct Point
    {
        public double X, Y, Z;
        public Point(double x, double y, double z) { X = x; Y = y; Z = z; }
        public override string ToString() => $"({X:0.###}, {Y:0.###}, {Z:0.###})";
    }

    public static class CCreateObject
    {
        public static readonly List<string> Calls = new List<string>();
        // A new object's id is its call's line number.
        static ulong Made(string call)
        {
            Calls.Add(call + " -> " + (Calls.Count + 1));
            return (ulong)Calls.Count;
        }

        public static ulong CreateCircle(Point center, double radius) => Made($"CreateCircle {center} {radius:0.###}");

        public static unsafe ulong LoftSolid(ref ulong firstId, int count)
        {
            var ids = new ulong[count];
            fixed (ulong* p = &firstId) for (int i = 0; i < count; i++) ids[i] = p[i];
            return Made("LoftSolid " + string.Join(" ", ids));
        }

        public static void ObjectDelete(ulong id) => Calls.Add($"ObjectDelete {id}");
        public static void ObjectTransform_Z(ulong id, double angle) => Calls.Add($"ObjectTransform_Z {id} {angle:0.###}");
        public static void ObjectMove(ulong id, Point from, Point to) => Calls.Add($"ObjectMove {id} {from} {to}");
    }

    public static class Tools
    {
        public static void AddXData(ulong id, string name, string value) => CCreateObject.Calls.Add($"AddXData {id} {name} {value}");
        public static void SetObjectColor(ulong id, byte r, byte g, byte b) => CCreateObject.Calls.Add($"SetObjectColor {id} {r} {g} {b}");
    }
}
