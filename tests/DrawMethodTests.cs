/*
 * Runs the DrawMethod_FBT_ZJ_2 plug-in against the recording stub with fixed numeric inputs. It
 * checks the recorded calls, both the exact opening sequence and single entries by index. It also
 * checks that a missing color string fails only after the solid is marked.
 */
using System.Collections.Generic;
using Mrx.Plugin;
using Xunit;

public class DrawMethodTests
{
    /// <summary>
    /// This is the same list object the stub appends to, so Run clearing it gives each test indices
    /// starting at 0.
    /// </summary>
    static List<string> calls = CCreateObject.Calls;

    static void Run(Dictionary<string, string> s)
    {
        calls.Clear();
        var (hints, runner) = new DrawMethod_FBT_ZJ_2.DrawMethod_FBT_ZJ_2().DrawMethod();
        Assert.Equal(new[] { "FBT_ZJ_2" }, hints);
        runner(s, new Dictionary<string, double>
        {
            ["ZJH1"] = 10, ["ZJH2"] = 5, ["ZJL"] = 5, ["ZJW"] = 2, ["ZJD"] = 1,
            ["a"] = 45, ["x"] = 100, ["y"] = 200, ["z"] = 3, ["北偏角"] = 1,
        }, new List<ulong>());
    }

    [Fact]
    public void DrawsTurnsMovesAndMarksTheSupport()
    {
        // r = 2 / sin 45° + 5 * cot 45° = 7.828; c = 1 + π/4 - π/2 = 0.215
        Run(new Dictionary<string, string> { ["color"] = "#102030" });
        Assert.Equal(new[] {
            "CreateCircle (-7.828, -5, -10) 0.5 -> 1", "CreateCircle (-7.828, -5, -15) 0.5 -> 2",
            "LoftSolid 1 2 -> 3", "ObjectDelete 1", "ObjectDelete 2", "ObjectTransform_Z 3 0.215",
            "ObjectMove 3 (0, 0, 0) (100, 200, 3)", "AddXData 3 color #102030" }, calls.GetRange(0, 8));
        Assert.Equal("AddXData 3 a 45", calls[13]);
        // "#102030" read as hex pairs gives 0x10, 0x20 and 0x30, that is 16, 32 and 48.
        Assert.Equal("SetObjectColor 3 16 32 48", calls[18]);
    }

    [Fact]
    public void WithoutColorThrowsAfterTheSolidIsDrawn()
    {
        Assert.Throws<KeyNotFoundException>(() => Run(new Dictionary<string, string>()));
        Assert.Equal("AddXData 3 北偏角 1", calls[calls.Count - 1]);
    }
}
