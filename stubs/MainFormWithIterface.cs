// Stand-in for the program that loads draw methods (MainFormWithIterface), with only the members
// that the plug-in calls; Tools writes onto the objects of the Mrx.Plugin stand-in's drawing.
using System;
using System.Collections.Generic;
using System.Drawing;
using Mrx.Plugin;

namespace MainFormWithIterface
{
    public interface IDrawMethod
    {
        (string[], Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>>) DrawMethod();
    }

    public static class Tools
    {
        public static void AddXData(ulong id, string key, string value)
        {
            CCreateObject.Drawing[id].XData[key] = value;
        }

        public static void SetObjectColor(ulong id, byte r, byte g, byte b)
        {
            CCreateObject.Drawing[id].Colour = Color.FromArgb(r, g, b);
        }
    }
}
