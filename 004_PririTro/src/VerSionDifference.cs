/*
 * Fills wall outlines in the active ZwCAD drawing with hatch patterns. WallHatch locks the
 * document, makes the hatch layer current and keeps prompting for selections. From each selection
 * it keeps only lines and polylines on the wall or brick-wall layer, groups them by layer (and
 * first by their SECTION xdata in batch mode), and passes each group to HatchLayer. HatchLayer
 * picks the pattern for that layer and calls AddWallHatch, which returns ObjectId.Null when the
 * curves give no loop. DrawWallHatch hatches the concrete wall curves of drawing groups in the
 * same way and adds each hatch to its group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DotNetARX;
using ZwSoft.ZwCAD.Colors;
using ZwSoft.ZwCAD.DatabaseServices;

using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;

namespace PririTro
{
    internal static partial class VerSionDifference
    {
        /* wallhatch */
        internal static void WallHatch(bool isBatch)
        {
            ZwSoft.ZwCAD.ApplicationServices.Document doc = ZwSoft.ZwCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            ZwSoft.ZwCAD.DatabaseServices.Database db = doc.Database;
            ZwSoft.ZwCAD.EditorInput.Editor ed = doc.Editor;
            using (ZwSoft.ZwCAD.ApplicationServices.DocumentLock docLock = doc.LockDocument())
            {
                using (ZwSoft.ZwCAD.DatabaseServices.Transaction trans = db.TransactionManager.StartTransaction())
                {
                    // The user's current layer is saved here so that it can be restored after the
                    // prompt loop ends.
                    string orignalClayer = ZwSoft.ZwCAD.ApplicationServices.Application.GetSystemVariable("CLAYER").ToString();
                    CommonTools.AddAndSetLayer(db, CommonArgs.layerHatch, "", 7);
                    LayerTools.SetCurrentLayer(db, CommonArgs.layerHatch);

                    ZwSoft.ZwCAD.EditorInput.PromptSelectionOptions options = new ZwSoft.ZwCAD.EditorInput.PromptSelectionOptions();
                    options.MessageForAdding = "\n请选择需要填充的墙体";
                    ZwSoft.ZwCAD.EditorInput.PromptSelectionResult prompt = ed.GetSelection(options);
                    // Any status other than OK, such as a cancel, ends the loop, so the user can
                    // hatch several selections in one command.
                    while (prompt.Status == ZwSoft.ZwCAD.EditorInput.PromptStatus.OK)
                    {
                        // The type test is an exact match, so only plain Line and Polyline objects
                        // pass, not other curve types. That filter is what makes the later casts
                        // to Curve non-null.
                        IEnumerable<ZwSoft.ZwCAD.DatabaseServices.ObjectId> objIds = prompt.Value.GetObjectIds().Where(d => d.GetObject(OpenMode.ForRead).GetType() == typeof(ZwSoft.ZwCAD.DatabaseServices.Line) || d.GetObject(OpenMode.ForRead).GetType() == typeof(ZwSoft.ZwCAD.DatabaseServices.Polyline)).Where(d => (d.GetObject(OpenMode.ForRead) as ZwSoft.ZwCAD.DatabaseServices.Curve).Layer == CommonArgs.layerWall || (d.GetObject(OpenMode.ForRead) as ZwSoft.ZwCAD.DatabaseServices.Curve).Layer == CommonArgs.layerBrickWall);
                        if (isBatch)
                        {
                            // In batch mode the walls of different sections are hatched
                            // separately. For example, two sections that each hold wall and
                            // brick-wall lines give four HatchLayer calls.
                            foreach (IGrouping<string, ZwSoft.ZwCAD.DatabaseServices.ObjectId> g in objIds.GroupBy(d => DotNetARX.XDataTools.GetXDataValue(d, "SECTION")))
                            {
                                foreach (var ig in g.GroupBy(d => (d.GetObject(OpenMode.ForRead) as ZwSoft.ZwCAD.DatabaseServices.Curve).Layer))
                                {
                                    HatchLayer(ed, ig);
                                }
                            }
                        }
                        else
                        {
                            foreach (var ig in objIds.GroupBy(d => (d.GetObject(OpenMode.ForRead) as ZwSoft.ZwCAD.DatabaseServices.Curve).Layer))
                            {
                                HatchLayer(ed, ig);
                            }
                        }

                        options = new ZwSoft.ZwCAD.EditorInput.PromptSelectionOptions();
                        options.MessageForAdding = "\n请选择需要填充的墙体";
                        prompt = ed.GetSelection(options);
                    }
                    LayerTools.SetCurrentLayer(db, orignalClayer);
                    trans.Commit();
                }
            }
        }

        /// <summary>
        /// Groups keyed by any layer other than the two wall layers are ignored. The key decides
        /// the pattern: wallStyle for concrete walls, brickStyle for brick walls.
        /// </summary>
        internal static void HatchLayer(ZwSoft.ZwCAD.EditorInput.Editor ed, IGrouping<string, ObjectId> gt)
        {
            if (gt.Key == CommonArgs.layerWall)
            {
                SelectionSet ss = SelectionSet.FromObjectIds(gt.ToArray());
                AddWallHatch(ed.Document.Database, ss.GetObjectIds(), CommonArgs.wallStyle);
            }
            else if (gt.Key == CommonArgs.layerBrickWall)
            {
                SelectionSet ss = SelectionSet.FromObjectIds(gt.ToArray());
                AddWallHatch(ed.Document.Database, ss.GetObjectIds(), CommonArgs.brickStyle);
            }
        }

        /// <summary>
        /// 有填充点的剖面组：其混凝土墙线（楼板、墙体）围成的闭合轮廓填充，填充加入该组
        /// </summary>
        internal static void DrawWallHatch(Database db, Dictionary<ObjectId, List<Point3d>> dicGroupHatch)
        {
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                // Groups whose list of fill points is empty are skipped, so only groups with
                // recorded points get a hatch.
                foreach (var gh in dicGroupHatch.Where(d => d.Value.Count > 0))
                {
                    Group group = (Group)gh.Key.GetObject(OpenMode.ForWrite);
                    // Only curves on the concrete wall layer form the boundary. Brick-wall curves
                    // in the same group are left out.
                    ObjectId[] wallIds = group.GetAllEntityIds().Where(d => d.GetObject(OpenMode.ForRead) is Curve c && c.Layer == CommonArgs.layerWall).ToArray();
                    ObjectId hatchId = AddWallHatch(db, wallIds, CommonArgs.wallStyle);
                    // A failed hatch returns ObjectId.Null, and appending it to the group would
                    // add a null member.
                    if (hatchId != ObjectId.Null)
                    {
                        group.Append(hatchId);
                    }
                }
                trans.Commit();
            }
        }

        /// <summary>
        /// 以墙线围成的闭合轮廓填充（内部轮廓为孤岛），无闭合轮廓时不填充
        /// </summary>
        private static ObjectId AddWallHatch(Database db, ObjectId[] ids, string pattern)
        {
            try
            {
                // Drawings in inch units get a fixed pattern scale of 1270. Every other unit
                // setting uses CommonArgs.hatchScale.
                Hatch hatch = new Hatch { Layer = CommonArgs.layerHatch, PatternScale = db.Insunits == UnitsValue.Inches ? 1270 : CommonArgs.hatchScale };
                HatchTools.CreateHatch(hatch, HatchPatternType.PreDefined, pattern, true);
                try
                {
                    // All the given curves go in as a single outermost loop. If they do not
                    // enclose a closed area, this call or EvaluateHatch throws, and the half-built
                    // hatch is erased.
                    hatch.AppendLoop(HatchLoopTypes.Outermost, new ObjectIdCollection(ids));
                    hatch.EvaluateHatch(true);
                    return hatch.ObjectId;
                }
                catch
                {
                    hatch.Erase();
                }
            }
            catch { }
            return ObjectId.Null;
        }

        internal static void SyncBlock(this Database db, BlockReference br)
        {
            ObjectId btrId = db.BlockTableId;
            BlockTable bt = btrId.GetObject(OpenMode.ForRead) as BlockTable;
            BlockTableRecord btr = bt[br.GetBlockName()].GetObject(OpenMode.ForRead) as BlockTableRecord;
            // Marks the block reference so that its graphics are redrawn.
            br.RecordGraphicsModified(true);
        }

        private static bool IsSamePl(ZwSoft.ZwCAD.DatabaseServices.Polyline pl, ZwSoft.ZwCAD.DatabaseServices.Polyline phi)
        {
            // Polylines count as equal when they have the same vertex count and their area and
            // length match after rounding to whole units. For example, areas of 99.6 and 100.4
            // both round to 100 and match, while 100.5 rounds away from zero to 101.
            return phi.NumberOfVertices == pl.NumberOfVertices &&
                Math.Round(phi.Area, 0, MidpointRounding.AwayFromZero) == Math.Round(pl.Area, 0, MidpointRounding.AwayFromZero) &&
                Math.Round(phi.Length, 0, MidpointRounding.AwayFromZero) == Math.Round(pl.Length, 0, MidpointRounding.AwayFromZero);
        }

        internal static bool HasAisle(ZwSoft.ZwCAD.DatabaseServices.ObjectId id, string key)
        {
            return true;
        }
    }
}
