/*
 * Registers a drawing routine under the name "UT_Z_QQ_D_0". It reads sizes and angles from the
 * numeric parameters and builds two closed four-point profiles on two planes of constant x. It
 * lofts a solid between the profiles, then deletes them. The solid is rotated by 北偏角 and moved
 * from the origin to (x, y, z). Finally, every parameter is attached to it as extended data, and
 * it is coloured from s["color"].
 */
using System;
using System.Collections.Generic;
using Mrx.Plugin;
using Point = Mrx.Plugin.Point;
using MainFormWithIterface;
using System.Drawing;
namespace DrawMethod_UT_Z_QQ_D_0
{
    public class DrawMethod_UT_Z_QQ_D_0 : IDrawMethod
    {
        /// <summary>
        /// Returns the routine's names with the action that builds the solid; any missing key in d
        /// or s throws KeyNotFoundException when the action runs.
        /// </summary>
        public (string[],Action<Dictionary<string, string>,Dictionary<string, double>,List<ulong>>) DrawMethod()
        {
            return (new string[] { "UT_Z_QQ_D_0" }, (s, d, tempIds) =>
            {
                double 长度 = d["H"];//12
                double 提脉头高 = d["TMH1"];
                double 侧壁1厚 = d["BQL1"];//侧壁嘴1的厚度，0.26
                double 侧壁2厚 = d["BQH2"];//侧壁嘴2的厚度，0.08
                double 前脸1厚 = d["QQL1"];
                double 前脸2上宽 = d["QQW1"];
                double 前脸2下宽 = d["QQW2"];
                // P and a arrive in degrees and are converted to radians for Math.Cos and
                // Math.Tan.
                double 边坡 = d["P"] * Math.PI / 180;//45度侧顶边坡出边
                double 整宽 = d["W"];//1.2米
                double 侧面边坡 = d["a"] * Math.PI / 180;
                double 扁平率 = d["BP"];
                double QQ2宽 = 前脸2上宽 + 前脸2下宽;
                double QQ2高 = 长度 + 提脉头高;
                // With H=12, W=1.2, QQW1=0.5, P=45 and a=90, the cosine term is cos(0)=1 and
                // tan(45°)=1, so this gives 12 + 0.7 = 12.7.
                double 前脸斜面下口到前脸2外侧的距离 = 长度 + (整宽 - 前脸2上宽) / Math.Cos(Math.Abs(Math.PI / 2 - 侧面边坡)) * Math.Tan(边坡);//出边破面下口到2#前外侧距离
                double 前脸斜面上口到前脸下口的距离 = 前脸斜面下口到前脸2外侧的距离 - (QQ2宽 - 前脸2上宽) / Math.Cos(Math.Abs(Math.PI / 2 - 侧面边坡)) * Math.Tan(边坡);//3#上口宽
                // Only the second wall thickness is divided by 扁平率 as well as by the cosine term.
                double BQ长 = 侧壁1厚 / Math.Cos(Math.Abs(Math.PI / 2 - 侧面边坡)) + 侧壁2厚 / (扁平率 * Math.Cos(Math.Abs(Math.PI / 2 - 侧面边坡)));
                double QQ1长 = 前脸1厚 / Math.Cos(Math.Abs(Math.PI / 2 - 侧面边坡));
                double QQ1高 = (前脸斜面下口到前脸2外侧的距离 / (扁平率 * Math.Cos(Math.Abs(Math.PI / 2 - 侧面边坡)))) + BQ长;//1#前脸高
                // At a=90 the tangent is 0, so QQ2宽1 and QQ1宽 are 0 and neither profile shifts in
                // y.
                double QQ2宽1 = QQ2宽 * Math.Tan(Math.Abs(Math.PI / 2 - 侧面边坡));
                double QQ3高 = (前脸斜面上口到前脸下口的距离 / (扁平率 * Math.Cos(Math.Abs(Math.PI / 2 - 侧面边坡)))) + BQ长; //3#前脸高
                double QQ1宽 = 前脸2上宽 * Math.Tan(Math.Abs(Math.PI / 2 - 侧面边坡));
                double x = d["x"];
                double y = d["y"];
                double z = d["z"];
                double 角度 = d["北偏角"];

                // The outer profile lies at x = -QQ2宽, with its bottom edge at z = -QQ2高.
                Point[] pts11 = new Point[]
                {
                    new Point(-QQ2宽,QQ2宽1-BQ长,-QQ2高+前脸斜面上口到前脸下口的距离),
                    new Point(-QQ2宽,QQ2宽1+QQ1长,-QQ2高+前脸斜面上口到前脸下口的距离),
                    new Point(-QQ2宽,QQ2宽1+QQ1长,-QQ2高),
                    new Point(-QQ2宽,QQ2宽1-QQ3高,-QQ2高)
                };
                Point[] pts22 = new Point[]
                {
                    new Point(-前脸2上宽,QQ1宽-BQ长,-QQ2高+前脸斜面下口到前脸2外侧的距离),
                    new Point(-前脸2上宽,QQ1宽+QQ1长,-QQ2高+前脸斜面下口到前脸2外侧的距离),
                    new Point(-前脸2上宽,QQ1宽+QQ1长,-QQ2高),
                    new Point(-前脸2上宽,QQ1宽-QQ1高,-QQ2高)
                };
                // Each array is passed by reference to its first element, together with its
                // length.
                var bq1 = CCreateObject.CreatePline(ref pts11[0], pts11.Length, true);
                var bq2 = CCreateObject.CreatePline(ref pts22[0], pts22.Length, true);

                var line1 = new ulong[] { bq1, bq2 };
                // The solid is lofted from the outer profile to the inner one, in array order.
                var pb = CCreateObject.LoftSolid(ref line1[0], line1.Length);
                CCreateObject.ObjectDelete(bq1);
                CCreateObject.ObjectDelete(bq2);
                // The rotation is applied while the solid is still at the origin, before the move
                // to the insertion point.
                CCreateObject.ObjectTransform_Z(pb, 角度);
                CCreateObject.ObjectMove(pb, new Point(0, 0, 0), new Point(x, y, z));//移动到插入点
                foreach (var item in s)
                {
                    Tools.AddXData(pb, item.Key, item.Value);
                }
                foreach (var item in d)
                {
                    // Numbers are stored as their default ToString text.
                    Tools.AddXData(pb, item.Key, item.Value.ToString());
                }
                // s["color"] must be a colour name or hex string that WebColorConverter can parse.
                Color colour = (Color)new System.Web.UI.WebControls.WebColorConverter().ConvertFromString(s["color"]);
                Tools.SetObjectColor(pb, colour.R, colour.G, colour.B);
            });


        }
    }
}
