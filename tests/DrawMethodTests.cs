/*
 * These tests run the plug-in's draw action on the in-memory drawing with one fixed parameter set.
 * Each checks that exactly one object remains, that it carries every parameter as xdata, and that
 * it has the expected section points and colour.
 */
using System.Collections.Generic;
using System.Linq;
using MainFormWithIterface;
using Mrx.Plugin;
using Xunit;

public class DrawMethodTests
{
    /// <summary>
    /// Clearing the static drawing first means Assert.Single sees only this run's objects, because
    /// the drawing keeps everything between calls.
    /// </summary>
    private static DrawnObject Draw(string color, double angle)
    {
        CCreateObject.Drawing.Clear();
        IDrawMethod method = new DrawMethod_UT_Z_QQ_D_0.DrawMethod_UT_Z_QQ_D_0();
        var (keys, draw) = method.DrawMethod();
        Assert.Equal(new[] { "UT_Z_QQ_D_0" }, keys);
        var s = new Dictionary<string, string> { ["color"] = color };
        var d = new Dictionary<string, double>
        {
            ["H"] = 12, ["TMH1"] = 1, ["BQL1"] = 0.26, ["BQH2"] = 0.08, ["QQL1"] = 0.5, ["QQW1"] = 0.6, ["QQW2"] = 0.4,
            ["P"] = 45, ["W"] = 1.2, ["a"] = 90, ["BP"] = 1, ["x"] = 10, ["y"] = 20, ["z"] = 3, ["北偏角"] = angle
        };
        draw(s, d, new List<ulong>());
        var solid = Assert.Single(CCreateObject.Drawing).Value;
        // The expected xdata lists the string parameters first, then each number turned to text by
        // double.ToString(), for example 0.26 becomes "0.26". The comparison is in order, so the
        // xdata must enumerate in the same sequence.
        Assert.Equal(s.Concat(d.Select(p => new KeyValuePair<string, string>(p.Key, p.Value.ToString()))), solid.XData);
        return solid;
    }

    private static void AssertPoints(double[,] expected, Point[] actual)
    {
        Assert.Equal(expected.GetLength(0), actual.Length);
        for (int i = 0; i < actual.Length; i++)
        {
            // Coordinates are compared to nine decimal places, which absorbs floating-point error
            // from the sine and cosine.
            Assert.Equal(expected[i, 0], actual[i].X, 9);
            Assert.Equal(expected[i, 1], actual[i].Y, 9);
            Assert.Equal(expected[i, 2], actual[i].Z, 9);
        }
    }

    [Fact]
    public void DrawsTheLoftedSolidAtTheInsertionPoint()
    {
        var solid = Draw("Red", 0);
        Assert.Equal(2, solid.Sections.Count);
        AssertPoints(new double[,] { { 9, 19.66, 2.2 }, { 9, 20.5, 2.2 }, { 9, 20.5, -10 }, { 9, 7.46, -10 } }, solid.Sections[0]);
        AssertPoints(new double[,] { { 9.4, 19.66, 2.6 }, { 9.4, 20.5, 2.6 }, { 9.4, 20.5, -10 }, { 9.4, 7.06, -10 } }, solid.Sections[1]);
        Assert.Equal(new byte[] { 255, 0, 0 }, new[] { solid.Colour.R, solid.Colour.G, solid.Colour.B });
    }

    [Fact]
    public void TurnsAboutTheOriginBeforeMovingAndTakesHexColours()
    {
        var solid = Draw("#FF8000", 90);
        // With angle 90 the first point is (10.34, 19). Before the move it sits at (-1, -0.34)
        // relative to the insertion point. Turning it about the origin gives (0.34, -1), and
        // moving it by (10, 20, 3) gives (10.34, 19, 2.2).
        AssertPoints(new double[,] { { 10.34, 19, 2.2 }, { 9.5, 19, 2.2 }, { 9.5, 19, -10 }, { 22.54, 19, -10 } }, solid.Sections[0]);
        Assert.Equal(new byte[] { 255, 128, 0 }, new[] { solid.Colour.R, solid.Colour.G, solid.Colour.B });
    }
}
