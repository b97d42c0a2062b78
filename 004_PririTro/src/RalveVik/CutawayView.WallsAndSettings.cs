/*
 * Builds the section drawing for the cutaway form and runs its toolbar buttons. DrawDote and
 * DrawWall walk curves cut by the section line and turn each curve's offset from the section start
 * into an X offset from the shared origin Pt. They add the new lines to the shared Lines list and
 * record wall points in the shared Pts_* lists, so later projections and overlap checks see walls
 * already drawn. The ring dimension helpers add to Dims. The button handlers hide the form and
 * either run an interactive loop that copies elevation blocks or hand control to another dialog or
 * command.
 */
using DotNetARX;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace PririTro.RalveVik
{
    public partial class CutawayView : Form
    {
        /// <summary>
        /// For each curve, draws a vertical line at Pt.X plus the Dppp_Length value, from
        /// distance+500 below the first bottom-outer point up to 500 above the first surface point,
        /// so Pts_Bottom_Out and Pts_Surface must not be empty. distance is shared across calls: it
        /// grows by 900 when any axis label was copied and by 500 otherwise, so each later group
        /// starts lower.
        /// </summary>
        private void DrawDote(Database db, Line realSection, List<Curve> L_Dote, ref double distance)
        {
            List<Entity> listAxis = new List<Entity>();
            foreach (var item in L_Dote)
            {
                var p1 = new Point3d(Pt.X + GeoMath.Dppp_Length(realSection.StartPoint, item.StartPoint, item.EndPoint), Pts_Bottom_Out.First().Y - (distance + 500), 0);
                var p2 = new Point3d(Pt.X + GeoMath.Dppp_Length(realSection.StartPoint, item.StartPoint, item.EndPoint), Pts_Surface.First().Y + 500, 0);
                Line l = new Line(p1, p2) { Layer = item.Layer, Linetype = item.Linetype };

                Lines.Add(l);

                // pp1 lies 20000 past the start and pp2 lies 20000 past the end along the curve's
                // own direction. The crossing window between them picks up labels placed beyond
                // either end of the curve.
                Point3d pp1 = item.StartPoint.PolarPoint((new Line(item.EndPoint, item.StartPoint)).Angle, 20000);
                Point3d pp2 = item.EndPoint.PolarPoint(item.EndPoint.AngleFromXAxis(item.StartPoint), 20000);
                PromptSelectionResult selection = db.GetEditor().SelectCrossingWindow(pp1, pp2);
                if (selection.Status == PromptStatus.OK)
                {
                    CopyAxis(db, listAxis, item, l, selection.Value.GetObjectIds());
                }
            }
            if (listAxis.Count > 0)
            {
                distance += 900;
            }
            else
            {
                distance += 500;
            }
        }

        /// <summary>
        /// Keeps only TCH_DRAWINGINDEX, CIRCLE and INSERT objects on the axis layer and takes the
        /// one whose midpoint is closest to the curve's midpoint.
        /// </summary>
        private static void CopyAxis(Database db, List<Entity> listAxis, Curve l, Line _ln1, ObjectId[] ids)
        {
            Entity entAxis = ids.Where(d => d.ObjectClass.DxfName == "TCH_DRAWINGINDEX" || d.ObjectClass.DxfName == "CIRCLE" || d.ObjectClass.DxfName == "INSERT").Select(d => d.GetObject(OpenMode.ForRead)).Cast<Entity>().Where(d => d.Layer == CommonArgs.layerAxis).OrderBy(d => GeoTools.MidPoint(l.StartPoint, l.EndPoint).DistanceTo(d.GetMidPt())).FirstOrDefault();
            if (entAxis != null)
            {
                Point3d maxPt = entAxis.Bounds.Value.MaxPoint;
                Point3d minPt = entAxis.Bounds.Value.MinPoint;
                // Selects everything inside the label's bounding box, so the circle and its text
                // are copied together as one group.
                PromptSelectionResult selectionRight = db.GetEditor().SelectWindow(maxPt, minPt);
                if (selectionRight.Status == PromptStatus.OK)
                {
                    // Half the label height; the group's midpoint is moved to that far below the
                    // drawn line's start point. For example, a 400-high label ends up centred 200
                    // below the start point.
                    double ffff = (maxPt.Y - minPt.Y) / 2;
                    db.Copy(entAxis.GetMidPt(), _ln1.StartPoint + new Vector3d(0, -ffff, 0), selectionRight.Value.GetObjectIds());
                }

                // The label is recorded even when the window selection fails, which still makes
                // DrawDote grow distance by 900.
                listAxis.Add(entAxis);
            }
        }

        /// <summary>
        /// Treats curves j and j+1 as the two faces of one wall. A pair is drawn only when face j
        /// is not already near a recorded wall and the gap between the faces lies within
        /// [WallThickness_Min, WallThickness_Max]. For example, offsets 1200 and 1440 give a
        /// thickness of 240.
        /// </summary>
        private void DrawWall(Line realSection, List<Curve> L_Wall, bool isWall)
        {
            if (L_Wall.Count >= 2)
            {
                for (int j = 0; j < L_Wall.Count() - 1; j++)
                {
                    bool allow = true;
                    var distance = realSection.StartPoint.DistanceToLine(L_Wall[j]);
                    allow = CheckWall(allow, distance, isWall ? Pts_Wall : Pts_BrickWall);

                    if (allow)
                    {
                        var distance2 = realSection.StartPoint.DistanceToLine(L_Wall[j + 1]);
                        // If curve j+1 is nearer than curve j, the difference is negative and
                        // fails the range test.
                        var distance3 = distance2 - distance;
                        if (distance3 >= WallThickness_Min && distance3 <= WallThickness_Max)
                        {
                            //绘制墙体
                            Point3d wallPt1 = ProjectToWall(Pt + new Vector3d(distance, 0, 0), isWall ? Pts_Bottom_In : Pts_Surface);
                            // The top of each face is projected from its bottom point onto the
                            // inner top profile.
                            Point3d wallPt2 = ProjectToWall(wallPt1, Pts_Top_In);

                            Point3d wallPt3 = ProjectToWall(Pt + new Vector3d(distance2, 0, 0), isWall ? Pts_Bottom_In : Pts_Surface);
                            Point3d wallPt4 = ProjectToWall(wallPt3, Pts_Top_In);

                            Line l1 = new Line(wallPt1, wallPt2) { Layer = L_Wall[j].Layer };
                            Line l2 = new Line(wallPt4, wallPt3) { Layer = L_Wall[j].Layer };

                            Line l3 = new Line(wallPt2, wallPt4) { Layer = L_Wall[j].Layer };
                            Line l4 = new Line(wallPt3, wallPt1) { Layer = L_Wall[j].Layer };
                            // Both vertical faces are always drawn; the top and bottom closing
                            // lines l3 and l4 are added only for brick walls.
                            ListAddAll(ref Lines, l1, l2);

                            if (isWall)
                            {
                                // Appending never changes the first element of Pts_Bottom_In,
                                // which CheckWall uses as its X reference.
                                Pts_Bottom_In.Add(wallPt1);
                                Pts_Bottom_In.Add(wallPt3);

                                Pts_Top_In.Add(wallPt2);
                                Pts_Top_In.Add(wallPt4);

                                Pts_Surface.Add(ProjectToWall(wallPt1, Pts_Surface));
                                Pts_Surface.Add(ProjectToWall(wallPt3, Pts_Surface));

                                Pts_Wall.Add(wallPt1);
                                Pts_Wall.Add(wallPt3);
                            }
                            else
                            {
                                ListAddAll(ref Lines, l3, l4);

                                Pts_BrickWall.Add(wallPt1);
                                Pts_BrickWall.Add(wallPt3);
                            }

                            // Skips the partner face so the loop's own j++ moves on to the next
                            // unpaired curve.
                            j = j + 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns false as soon as any recorded point lies less than the text-box minimum from the
        /// candidate offset, measured from the first inner bottom point. Otherwise it returns allow
        /// unchanged. The text is parsed on every iteration, so non-numeric text throws.
        /// </summary>
        private bool CheckWall(bool allow, double distance, List<Point3d> listPts)
        {
            foreach (var wallPt in listPts)
            {
                if (Math.Abs(wallPt.X - Pts_Bottom_In.First().X - distance) < Convert.ToDouble(tbWallThickness_Min.Text))
                {
                    return allow = false;
                }
            }
            return allow;
        }

        private void RingDim_Ver(double factor, Point3d ringPt, double length)
        {
            List<Point3d> pts_dim = new List<Point3d>();
            pts_dim.Add(ringPt);
            pts_dim.Add(ringPt + new Vector3d(0, -length, 0));

            // The dimension line sits 300·factor−50 to the left of ringPt; for factor 1 that is
            // 250 to the left.
            Line ln = new Line(ringPt + new Vector3d(-factor * 300 + 50, -100, 0), ringPt + new Vector3d(-factor * 300 + 50, 0, 0));
            CommonTools.PointToDim(pts_dim, ln, ref Dims, dimStyleId, new Vector3d(-80, -95, 0));
        }

        private void RingDim_Hor(bool isUp, Point3d _pt1, Point3d ringPt)
        {
            int up = (isUp) ? 1 : -1;
            List<Point3d> pts_dim = new List<Point3d>();
            pts_dim.Add(ringPt);
            pts_dim.Add(_pt1);
            Line ln = new Line(ringPt + new Vector3d(0, up * 400, 0), _pt1 + new Vector3d(0, up * 400, 0));
            CommonTools.PointToDim(pts_dim, ln, ref Dims, dimStyleId);
        }

        private static void ListAddAll<T>(ref List<T> listT, params T[] Ts)
        {
            foreach (var item in Ts)
            {
                listT.Add(item);
            }
        }

        /// <summary>
        /// Lets the user pick an elevation block and then copy it to any number of picked heights.
        /// Each copy keeps the source X and gets an elevation adjusted by the vertical distance
        /// moved.
        /// </summary>
        private void buttonCopyElv_Click(object sender, EventArgs e)
        {
            this.Hide();

            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor editor = doc.Editor;

            BlockReference br = null;
            using (Transaction t = db.TransactionManager.StartTransaction())
            {
                PromptEntityOptions pe = new PromptEntityOptions("\n请选择起始标高块（同一剖面）:") { };
                pe.SetRejectMessage("只能选择块/n");
                pe.AddAllowedClass(typeof(BlockReference), true);

                PromptEntityResult per = editor.GetEntity(pe);

                if (per.Status == PromptStatus.OK)
                {
                    br = (BlockReference)per.ObjectId.GetObject(OpenMode.ForRead);

                    // Any other block name ends the command; the transaction is then disposed
                    // without a commit, and only a read was made.
                    if (br.GetBlockName() != DoorArgs.blockElv_LEFT && br.GetBlockName() != DoorArgs.blockElv_RIGHT)
                    {
                        return;
                    }
                }
                t.Commit();
            }
            if (br != null)
            {
                // %%p is the CAD text code for the plus-minus sign, so "%%p0.000" becomes "0.000"
                // before the numeric check.
                string s1 = br.ObjectId.GetAttributeInBlockReference("标高").Replace("%%p", "");
                if (!s1.IsNumeric())
                {
                    editor.WriteMessage("\n所选标高内容非数字。");
                    return;
                }

                double d = CommonTools.GetElvValue(s1);

                PromptPointOptions pr_point = new PromptPointOptions("\n请选择新标高的插入点：");
                PromptPointResult sd_point = editor.GetPoint(pr_point);

                // Repeats until a point prompt returns anything but OK, such as Enter or Esc.
                while (sd_point.Status == PromptStatus.OK)
                {
                    using (Transaction acTrans2 = db.TransactionManager.StartTransaction())
                    {
                        var ss = db.Copy(br.Position, new Point3d(br.Position.X, sd_point.Value.Y, 0), new ObjectId[] { br.ObjectId });

                        if (ss.Count() != 0)
                        {
                            var id = ss.FirstOrDefault().Value;
                            if (id != ObjectId.Null)
                            {
                                // d1 is the vertical move in drawing units; it is added to the
                                // source elevation and also stored, rounded with no decimals, in
                                // the 浮动值 attribute. For example, a pick 3000 above the source
                                // stores "3000".
                                double d1 = sd_point.Value.Y - br.Position.Y;
                                double d2 = d + d1;

                                id.UpdateAttributesInBlock("标高", CommonTools.GetElvString(d2));
                                // The base elevation is copied unchanged from the source block.
                                id.UpdateAttributesInBlock("基础标高", br.ObjectId.GetAttributeInBlockReference("基础标高"));
                                id.UpdateAttributesInBlock("浮动值", d1.ToString("F0"));
                            }
                        }
                        else
                        {
                            // An empty copy result ends the loop; the transaction is disposed
                            // without a commit.
                            break;
                        }
                        acTrans2.Commit();
                    }

                    pr_point = new PromptPointOptions("\n请选择新标高的插入点：");
                    sd_point = editor.GetPoint(pr_point);
                }
                return;
            }
        }

        private void buttonSetElv_Click(object sender, EventArgs e)
        {
            this.Hide();
            // The form is shown again only when the dialog is not confirmed with OK.
            AddSection addDoor = new AddSection();
            if (addDoor.ShowDialog() == DialogResult.OK)
            {
            }
            else
            {
                this.Show();
            }
        }

        private void buttonSetDim_Click(object sender, EventArgs e)
        {
            this.Hide();

            // The AddDim command is queued and runs after this handler returns; the form stays
            // hidden.
            Application.DocumentManager.MdiActiveDocument.SendStringToExecute("AddDim\n", true, false, false);
        }

        private void buttonSetLayer_Click(object sender, EventArgs e)
        {
            this.Hide();
            SetLayer setLayer = new SetLayer();
            if (setLayer.ShowDialog() == DialogResult.OK)
            {
            }
            else
            {
                this.Show();
            }
        }

        private void tb_AllowNumber(object sender, KeyPressEventArgs e)
        {
            // Lets through characters that char.IsNumber accepts and backspace (code 8); a decimal
            // point or minus sign is rejected.
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Inserts or overwrites the value for sizeKey in keyHeight.
        /// </summary>
        private void SetValue(string sizeKey, double sizeValue)
        {
            if (keyHeight.ContainsKey(sizeKey))
            {
                keyHeight[sizeKey] = sizeValue;
            }
            else
            {
                keyHeight.Add(sizeKey, sizeValue);
            }
        }

        /// <summary>
        /// Releases the designer's component container before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
