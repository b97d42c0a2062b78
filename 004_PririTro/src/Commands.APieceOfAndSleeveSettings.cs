/*
 * Registers three session commands on the partial Commands class, each gated by a login or
 * permission check and run under a document lock. APieceOf copies everything crossing a picked
 * window to a new lower-left point, adjusts the copies that cross the new frame's edges, and
 * outlines the frame with break polylines. RCGeneralSet and RCEdit open modal dialogs, and RCEdit
 * first selects sleeve block references filtered by a discipline string from ReadIniValue.
 * RCPosition moves each info block whose RCHandle XData matches a sleeve's handle onto that
 * sleeve, and records the info block's position properties and mirror sign on the sleeve as XData.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PririTro.Taoguan;

using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;

using System.Linq;
using DotNetARX;
using Authen;
using static PririTro.Environment;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace PririTro
{
    public partial class Commands: IExtensionApplication
    {
        /// <summary>
        /// The Session flag runs the command in application context, which is why each command
        /// takes its own document lock before opening a transaction.
        /// </summary>
        [CommandMethod("APieceOf", CommandFlags.Session)]
        public void APieceOf()
        {
            // Nothing runs unless the login and the ServerArgs.SydaNor.AEdit permission check
            // succeed.
            if(LoginAndCheckPower(ServerArgs.SydaNor.AEdit, true))
            {
                Document doc = Application.DocumentManager.MdiActiveDocument;
                Database db = doc.Database;
                Editor ed = doc.Editor;

                using (doc.LockDocument())
                {
                    // Every early return inside this block leaves the transaction uncommitted, so
                    // disposing it discards anything done so far.
                    using (var tr = db.TransactionManager.StartTransaction())
                    {
                        PromptPointResult promptPointResult;
                        promptPointResult = ed.GetPoint("\n选择角点");
                        if (promptPointResult.Status != PromptStatus.OK)
                        {
                            return;
                        }

                        Point3d leftBottomPoint = promptPointResult.Value;

                        // The dashed rubber band is anchored at the first pick, but the two picks
                        // may be any pair of opposite corners.
                        PromptCornerOptions promptCornerOptions = new PromptCornerOptions("\n选择另一角点", leftBottomPoint);
                        promptCornerOptions.UseDashedLine = true;
                        promptPointResult = ed.GetCorner(promptCornerOptions);
                        if(promptPointResult.Status != PromptStatus.OK)
                        {
                            return;
                        }

                        Point3d rightTopPoint = promptPointResult.Value;

                        // A crossing window also takes entities only partly inside, so copies can
                        // stick out past the target frame; the edge tests below deal with those.
                        PromptSelectionResult ssResult = ed.SelectCrossingWindow(leftBottomPoint, rightTopPoint);
                        if (ssResult.Status != PromptStatus.OK)
                        {
                            return;
                        }

                        var ObjsInFrame = ssResult.Value.GetObjectIds().ToList();
                        if (ObjsInFrame.Count() == 0)
                        {
                            return;
                        }
                        ed.WriteMessage("找到 " + ObjsInFrame.Count().ToString() + " 个实体");

                        promptPointResult = ed.GetPoint("\n选择目标区域的左下角");
                        if (promptPointResult.Status != PromptStatus.OK)
                        {
                            return;
                        }

                        // Sizes are absolute, so pick order does not matter: corners (100,50) then
                        // (0,0) give xLength 100 and yLength 50, and pt4 ends up at pt1 +
                        // (100,50).
                        var xLength = Math.Abs(leftBottomPoint.X - rightTopPoint.X);
                        var yLength = Math.Abs(leftBottomPoint.Y - rightTopPoint.Y);

                        var pt1 = promptPointResult.Value;
                        var pt2 = pt1 + new Vector3d(xLength, 0, 0);
                        var pt3 = pt1 + new Vector3d(0, yLength, 0);
                        var pt4 = pt1 + new Vector3d(xLength,yLength, 0);

                        // The copy's base point is the window's true minimum corner with Z forced
                        // to 0. This keeps the frame at pt1 aligned with the copies when the first
                        // pick was not the lower-left corner.
                        var leftBottomPoint2 = new Point3d(Math.Min(leftBottomPoint.X, rightTopPoint.X), Math.Min(leftBottomPoint.Y, rightTopPoint.Y), 0);
                        // Copy returns source/copy pairs. The loop below reads Key as the source
                        // id and Value as the copied entity's id.
                        var targetObjects = DotNetARX.EntTools.Copy(db, leftBottomPoint2, pt1, ObjsInFrame.ToArray());

                        // The segments are placed as follows: TRleft runs along the bottom
                        // (pt1-pt2), TRtop along the right side (pt2-pt4), TRright along the top
                        // (pt3-pt4), and TRdown along the left side (pt1-pt3). They serve only as
                        // cutting references for the intersection tests.
                        var TRleft = new Line(pt1, pt2);
                        var TRtop = new Line(pt2, pt4);
                        var TRright = new Line(pt3, pt4);
                        var TRdown = new Line(pt1, pt3);
                        Tools.AddToCurrentSpace(db, TRleft, TRtop, TRright, TRdown);

                        foreach (var targetObject in targetObjects)
                        {
                            var sourceObjId = targetObject.Key;
                            var targetObjId = targetObject.Value;

                            if (targetObjId.ObjectClass.DxfName == "LINE")
                            {
                                try
                                {
                                    var targetObj = targetObjId.GetObject(OpenMode.ForRead) as Line;
                                    // Each edge is tested separately, so a line crossing two edges
                                    // is handled twice. A call is made only when exactly one
                                    // intersection point is found.
                                    var intersections = CommonTools.GetIntersection3d(TRleft, targetObj);
                                    if(intersections.Count == 1)
                                    {
                                        // For the bottom edge, isStart is true when the line's
                                        // start point lies below the frame, and Normal points 600
                                        // units outward (down). The other three branches mirror
                                        // this with their own outward direction and outside test.
                                        var isStart = targetObj.StartPoint.Y < pt1.Y;
                                        var Normal = new Vector3d(0, -600, 0);
                                        KBTools.TrimLineAndCopyAxisBref(db, ed, sourceObjId, targetObj, intersections[0], isStart, Normal);
                                    }
                                    intersections = CommonTools.GetIntersection3d(TRright, targetObj);
                                    if (intersections.Count == 1)
                                    {
                                        var isStart = targetObj.StartPoint.Y > pt3.Y;
                                        var Normal = new Vector3d(0, 600, 0);
                                        KBTools.TrimLineAndCopyAxisBref(db, ed, sourceObjId, targetObj, intersections[0], isStart, Normal);
                                    }
                                    intersections = CommonTools.GetIntersection3d(TRtop, targetObj);
                                    if (intersections.Count == 1)
                                    {
                                        var isStart = targetObj.StartPoint.X > pt2.X;
                                        var Normal = new Vector3d(600, 0, 0);
                                        KBTools.TrimLineAndCopyAxisBref(db, ed, sourceObjId, targetObj, intersections[0], isStart, Normal);
                                    }
                                    intersections = CommonTools.GetIntersection3d(TRdown, targetObj);
                                    if (intersections.Count == 1)
                                    {
                                        var isStart = targetObj.StartPoint.X < pt1.X;
                                        var Normal = new Vector3d(-600, 0, 0);
                                        KBTools.TrimLineAndCopyAxisBref(db, ed, sourceObjId, targetObj, intersections[0], isStart, Normal);
                                    }

                                }
                                catch
                                {
                                    // Any exception while handling one copied line skips only that
                                    // entity; the remaining copies are still processed.
                                    continue;
                                }
                            }
                            else if (targetObjId.ObjectClass.DxfName == "TEXT")
                            {
                                try
                                {
                                    var targetObj = targetObjId.GetObject(OpenMode.ForWrite) as DBText;
                                    // Copied single-line text is set to a fixed height of 175,
                                    // whatever its source height was.
                                    targetObj.Height = 175;
                                }
                                catch
                                {
                                    continue;
                                }
                            }
                            else if (DotNetARX.BlockTools.GetBlockName(targetObjId) == "_AXISO")
                            {
                                KBTools.ScaleBref(targetObjId);
                            }
                        }

                        // The edge segments were needed only for the intersection tests. They are
                        // erased before commit and replaced by break polylines on the same four
                        // segments.
                        TRleft.Erase();
                        TRright.Erase();
                        TRtop.Erase();
                        TRdown.Erase();

                        var trLeft = Tools.DrawBreakPLine(pt1, pt2, "0", 100, 200);
                        var trTop = Tools.DrawBreakPLine(pt2, pt4, "0", 100, 200);
                        var trRight = Tools.DrawBreakPLine(pt3, pt4, "0", 100, 200);
                        var trDown = Tools.DrawBreakPLine(pt1, pt3, "0", 100, 200);
                        Tools.AddToCurrentSpace(db, trLeft, trTop, trRight, trDown);

                        // The copies, the edits and the break polylines are kept only if this
                        // commit is reached.
                        tr.Commit();
                    }
                }
            }
        }


        [CommandMethod("RCGeneralSet", CommandFlags.Session)]
        public void RCGeneralSet()
        {
            // RCGeneralSet needs only LogIn, not a specific permission.
            if(LogIn(true, true))
            {
                Document doc = Application.DocumentManager.MdiActiveDocument;

                using (doc.LockDocument())
                {
                    // ShowModalDialog blocks until the dialog closes, and the document stays
                    // locked the whole time.
                    Application.ShowModalDialog(new RCGeneralSet());
                }
            }
        }

        [CommandMethod("RCEdit", CommandFlags.Session)]
        public void RCEdit()
        {
            if(LogIn(true, true))
            {
                var doc = Application.DocumentManager.MdiActiveDocument;
                using (doc.LockDocument())
                {
                    var db = doc.Database;
                    using(var tr = db.TransactionManager.StartTransaction())
                    {
                        // GetXRoot fills TaoguanArgs.xRoot. When it is null, no sleeve
                        // configuration exists, and the command stops after a message box.
                        TaoguanTools.GetXRoot();

                        if (TaoguanArgs.xRoot == null)
                        {
                            MessageBox.Show("套管配置不存在。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        // Passing null loads block-name data without a discipline argument; the
                        // filtering happens on the next line instead.
                        TaoguanTools.GetRCBlockNameData(null);

                        // Only block names whose Subject equals the string returned by
                        // ReadIniValue("套管", "专业", "给排水") are kept. The query is lazy and is
                        // evaluated at ToArray below.
                        var names = TaoguanArgs.listBlockNameData.Where(s => s.Subject == ReadIniValue("套管", "专业", "给排水")).Select(d => d.BlockName);

                        var pickedResults = DotNetARX.LinqToCAD.GetSelectionOfBlockRefs(db, "选择套管", names.ToArray());
                        // If nothing is picked, the command returns before the dialog is shown.
                        if (pickedResults.Count() == 0)
                        {
                            return;
                        }

                        // The dialog gets the picked references while the transaction is open, and
                        // the commit comes only after the dialog closes.
                        Application.ShowModalDialog(new RCEdit(pickedResults));
                        tr.Commit();
                    }
                }
            }
        }

        [CommandMethod("RCPosition", CommandFlags.Session)]
        public void RCPosition()
        {
            // RCPosition is gated by the ServerArgs.SydaNor.Taoguan permission rather than a plain
            // login.
            if(LoginAndCheckPower(ServerArgs.SydaNor.Taoguan, true))
            {
                TaoguanTools.GetXRoot();
                var doc = Application.DocumentManager.MdiActiveDocument;
                using(doc.LockDocument())
                {    
                    var db = doc.Database;
                    using(Transaction tr = db.TransactionManager.StartTransaction())
                    {
                        var ed = doc.Editor;

                        var special = ReadIniValue("套管", "专业", "给排水");
                        // Unlike RCEdit, the discipline is passed into GetRCBlockNameData here,
                        // and every returned block name is selectable.
                        TaoguanTools.GetRCBlockNameData(special);
                        var pickedResults = DotNetARX.LinqToCAD.GetSelectionOfBlockRefs(db, "选择套管", TaoguanArgs.listBlockNameData.Select(d => d.BlockName).ToArray());

                        // The info block name is TaoguanArgs.blockRCInfo when the discipline is
                        // "暖通", and blockRCInfoMi otherwise.
                        var targetBrefs = DotNetARX.LinqToCAD.GetBlockRefsInCurrentSpace(db, 
                            new string[] { special == "暖通" ? TaoguanArgs.blockRCInfo : TaoguanArgs.blockRCInfoMi});

                        // This is a snapshot of each info block's RCHandle XData. It is not
                        // updated when the loop below moves or erases blocks.
                        var tagets = targetBrefs.Select(d => DotNetARX.XDataTools.GetXDataValue(d.ObjectId, "RCHandle")).ToList();

                        foreach(var pickedBref in pickedResults)
                        {
                            var dh = DotNetARX.XDataTools.GetXDataValue(pickedBref.ObjectId, "代号");
                            var elv = DotNetARX.XDataTools.GetXDataValue(pickedBref.ObjectId, "标高");
                            // Sleeves missing either the 代号 or the 标高 XData are skipped.
                            if(dh != "" && elv != "")
                            {
                                if(tagets.Contains(pickedBref.Handle.ToString()))
                                {
                                    // The scan runs from the end of the list, so the matching info
                                    // block nearest the end is the one that gets moved.
                                    for(int i = targetBrefs.Count() -1;i >= 0; i--)
                                    {
                                        if(pickedBref.Handle.ToString() == DotNetARX.XDataTools.GetXDataValue(targetBrefs[i].ObjectId, "RCHandle"))
                                        {
                                            // The info block is moved so that its position
                                            // coincides with the sleeve's insertion point.
                                            DotNetARX.EntTools.Move(targetBrefs[i], targetBrefs[i].Position, pickedBref.Position);
                                            // The dynamic properties Position1 X/Y are read after
                                            // the move and stored on the sleeve. 比例X is "1" for a
                                            // positive X scale and "-1" otherwise; for example, a
                                            // scale of -1 or 0 gives "-1".
                                            DotNetARX.XDataTools.AddXData(pickedBref.ObjectId, "坐标X", DotNetARX.BlockTools.GetDynBlockValue(targetBrefs[i].ObjectId, "Position1 X"));
                                            DotNetARX.XDataTools.AddXData(pickedBref.ObjectId, "坐标Y", DotNetARX.BlockTools.GetDynBlockValue(targetBrefs[i].ObjectId, "Position1 Y"));
                                            DotNetARX.XDataTools.AddXData(pickedBref.ObjectId, "比例X", targetBrefs[i].ScaleFactors.X > 0 ? "1" : "-1");

                                            // The moved block is removed from the list first, so
                                            // the sweep below erases only the other info blocks
                                            // with the same RCHandle. This leaves one per sleeve,
                                            // and the break stops indexing a list that has just
                                            // shrunk.
                                            targetBrefs.Remove(targetBrefs[i]);
                                            foreach(var referBorder in targetBrefs)
                                            {
                                                if(DotNetARX.XDataTools.GetXDataValue(referBorder.ObjectId, "RCHandle") == pickedBref.Handle.ToString())
                                                {
                                                    DotNetARX.EntTools.Erase(referBorder.ObjectId);
                                                }
                                            }

                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        // The moves, the new XData and the erasures are all saved together only at
                        // this commit.
                        tr.Commit();
                    }
                }
            }
        }
    }


}
