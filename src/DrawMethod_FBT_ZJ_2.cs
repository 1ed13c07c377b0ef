/*
 * Registers the "FBT_ZJ_2" routine, which lofts two equal stacked circles into a vertical
 * cylinder, rotates it about Z, moves it to absolute x/y/z, tags it with every input and colours
 * it.
 */
using System;
using System.Collections.Generic;
using MainFormWithIterface;
using Mrx.Plugin;
using System.Drawing;
using System.Web.UI.WebControls;
using Point = Mrx.Plugin.Point;

namespace DrawMethod_FBT_ZJ_2
{
    public class DrawMethod_FBT_ZJ_2 : IDrawMethod
    {
        public (string[] hints, Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>> runner) DrawMethod()
        {
            return (new string[] { "FBT_ZJ_2" }, (s, d, _) =>
            {
                /*
                 *           -------- r
                 *          /       /
                 *         /       /
                 *        /     a /
                 *       |       |
                 *       |       |
                 *       |       |
                 *       |       |
                 */
                double zjh1 = d["ZJH1"];
                double zjh2 = d["ZJH2"];
                double zjl = d["ZJL"];
                double zjw = d["ZJW"];
                double zjd = d["ZJD"];
                double a = d["a"] * Math.PI / 180;
                // Horizontal offset from the origin: at a = 90° the tangent term is zero, so r =
                // zjw; smaller angles enlarge both terms.
                double r = zjw / Math.Sin(a) + zjl * Math.Tan(Math.PI / 2 - a);
                //以下数值均为绝对坐标，参照轮胎底面中心
                double x = d["x"];
                double y = d["y"];
                double z = d["z"];
                // Rotation is the "北偏角" value plus a, minus a quarter turn.
                double c = d["北偏角"] + a - Math.PI / 2;
                ulong id1 = CCreateObject.CreateCircle(new Point(-r, -zjl, -zjh1), zjd * 0.5);
                // The circles sit zjh2 apart below depth zjh1 with diameter zjd, so the lofted
                // solid is a cylinder zjh2 tall.
                ulong id2 = CCreateObject.CreateCircle(new Point(-r, -zjl, -zjh1 - zjh2), zjd * 0.5);
                ulong[] ids = new ulong[] { id1, id2 };
                ulong id = CCreateObject.LoftSolid(ref ids[0], ids.Length);
                // The loft leaves the profile circles behind, so they are deleted and only the
                // solid remains.
                CCreateObject.ObjectDelete(id1);
                CCreateObject.ObjectDelete(id2);
                //返还真实周角
                CCreateObject.ObjectTransform_Z(id, c);
                // Rotation happens before the move, so it turns about the local origin.
                CCreateObject.ObjectMove(id, default(Point), new Point(x, y, z));
                foreach (var e in s)
                {
                    Tools.AddXData(id, e.Key, e.Value);
                }
                foreach (var e in d)
                {
                    Tools.AddXData(id, e.Key, e.Value.ToString());
                }
                // A missing "color" key throws only after the solid already exists.
                var color = (Color)new WebColorConverter().ConvertFromString(s["color"]);
                Tools.SetObjectColor(id, color.R, color.G, color.B);
            });
        }
    }
}
