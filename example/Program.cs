// The start: does the host's part, drawing once from KEY=VALUE parameters on the stand-ins of stubs/.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using MainFormWithIterface;
using Mrx.Plugin;

namespace Example
{
    /// <summary>
    /// Drives the plug-in once outside the host: it parses KEY=VALUE arguments into the two
    /// parameter dictionaries, runs the returned draw action, then prints every object left in the
    /// in-memory drawing.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            IDrawMethod method = new DrawMethod_UT_Z_QQ_D_0.DrawMethod_UT_Z_QQ_D_0();
            var (keys, draw) = method.DrawMethod();
            Console.WriteLine("key: " + string.Join(", ", keys));
            var s = new Dictionary<string, string>();
            var d = new Dictionary<string, double>();
            foreach (var arg in args)
            {
                // The split limit of 2 keeps any later '=' in the value, so "a=b=c" gives key "a"
                // and value "b=c".
                var pair = arg.Split(new[] { '=' }, 2);
                // Values that parse as invariant-culture numbers, such as "H=12" or "W=1.2", go to
                // the numeric dictionary; others, such as "color=Red", go to the string
                // dictionary. A repeated key keeps its last value.
                if (double.TryParse(pair[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double number))
                {
                    d[pair[0]] = number;
                }
                else
                {
                    s[pair[0]] = pair[1];
                }
            }
            draw(s, d, new List<ulong>());
            // Drawing is a SortedDictionary, so objects print in ascending id order.
            foreach (var item in CCreateObject.Drawing)
            {
                Console.WriteLine("object " + item.Key);
                foreach (var section in item.Value.Sections)
                {
                    // The 0.#### format prints at most four decimals: 19.66 stays 19.66 and 1/3
                    // prints as 0.3333.
                    Console.WriteLine("  section " + string.Join(" ", section.Select(p => string.Format(CultureInfo.InvariantCulture, "({0:0.####}, {1:0.####}, {2:0.####})", p.X, p.Y, p.Z))));
                }
                foreach (var xdata in item.Value.XData)
                {
                    Console.WriteLine("  xdata " + xdata.Key + "=" + xdata.Value);
                }
                var colour = item.Value.Colour;
                Console.WriteLine("  colour " + colour.R + "," + colour.G + "," + colour.B);
            }
        }
    }
}
