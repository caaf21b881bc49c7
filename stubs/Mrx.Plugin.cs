// Stand-in for the CAD system's API (Mrx.Plugin), with only the members that the plug-in calls.
// The drawing is kept in memory: an outline holds its points, a solid the sections it was lofted
// through; there is no solid modelling.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Mrx.Plugin
{
    public struct Point
    {
        public double X, Y, Z;

        public Point(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }

    public class DrawnObject
    {
        public List<Point[]> Sections = new List<Point[]>();
        public Dictionary<string, string> XData = new Dictionary<string, string>();
        public Color Colour;
    }

    public static class CCreateObject
    {
        public static readonly SortedDictionary<ulong, DrawnObject> Drawing = new SortedDictionary<ulong, DrawnObject>();
        private static ulong lastId;

        private static ulong Add(List<Point[]> sections)
        {
            Drawing[++lastId] = new DrawnObject { Sections = sections };
            return lastId;
        }

        public static unsafe ulong CreatePline(ref Point first, int count, bool closed)
        {
            var points = new Point[count];
            fixed (Point* p = &first)
            {
                for (int i = 0; i < count; i++)
                {
                    points[i] = p[i];
                }
            }
            return Add(new List<Point[]> { points });
        }

        public static unsafe ulong LoftSolid(ref ulong first, int count)
        {
            var sections = new List<Point[]>();
            fixed (ulong* ids = &first)
            {
                for (int i = 0; i < count; i++)
                {
                    sections.AddRange(Drawing[ids[i]].Sections);
                }
            }
            return Add(sections);
        }

        public static void ObjectDelete(ulong id)
        {
            Drawing.Remove(id);
        }

        public static void ObjectTransform_Z(ulong id, double angle)
        {
            double c = Math.Cos(angle * Math.PI / 180), s = Math.Sin(angle * Math.PI / 180);
            Map(id, p => new Point(p.X * c - p.Y * s, p.X * s + p.Y * c, p.Z));
        }

        public static void ObjectMove(ulong id, Point from, Point to)
        {
            Map(id, p => new Point(p.X + to.X - from.X, p.Y + to.Y - from.Y, p.Z + to.Z - from.Z));
        }

        private static void Map(ulong id, Func<Point, Point> f)
        {
            foreach (var section in Drawing[id].Sections)
            {
                for (int i = 0; i < section.Length; i++)
                {
                    section[i] = f(section[i]);
                }
            }
        }
    }
}
