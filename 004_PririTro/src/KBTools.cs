/*
 * Holds CAD plugin helpers for two jobs: turning a WinForms preview image by a flip/angle code,
 * and copying axis-number blocks. TrimLineAndCopyAxisBref moves one end of a copied line. It then
 * finds the axis block tied to the source line through GetAxisBrefFromDote or GetAxisBrefFromAxis,
 * copies that block past the new end, resizes it with ScaleBref, and pulls the line end back
 * toward it. The database calls open objects by id, so callers need an active transaction.
 */
using System;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.EditorInput;
using DotNetARX;
using Drawing = System.Drawing;
using System.Windows.Forms;

namespace PririTro
{
    static class KBTools
    {
        // 设置
        internal static void SetPictureDirection(PictureBox pb, string dir)
        {
            // The code is "flip_angle": a leading 1 adds a horizontal flip. RotateFlip turns
            // clockwise, so an unflipped angle maps to the opposite turn; for example, "0_90" uses
            // Rotate270. The image itself is changed, so each call stacks on the last orientation.
            // An unknown code leaves the image as it is.
            switch (dir)
            {
                case "0_0":
                    pb.Image.RotateFlip(Drawing.RotateFlipType.RotateNoneFlipNone);//原时钟方向
                    break;
                case "0_90":
                    pb.Image.RotateFlip(Drawing.RotateFlipType.Rotate270FlipNone);//顺时钟90
                    break;
                case "0_180":
                    pb.Image.RotateFlip(Drawing.RotateFlipType.Rotate180FlipNone);//原时钟180
                    break;
                case "0_270":
                    pb.Image.RotateFlip(Drawing.RotateFlipType.Rotate90FlipNone);//原时钟90
                    break;
                case "1_0":
                    pb.Image.RotateFlip(Drawing.RotateFlipType.RotateNoneFlipX);
                    break;
                case "1_90":
                    pb.Image.RotateFlip(Drawing.RotateFlipType.Rotate90FlipX);
                    break;
                case "1_180":
                    pb.Image.RotateFlip(Drawing.RotateFlipType.Rotate180FlipX);
                    break;
                case "1_270":
                    pb.Image.RotateFlip(Drawing.RotateFlipType.Rotate270FlipX);
                    break;
                default: break;
            }
            pb.Refresh();
        }



        // 绘图命令
        #region 绘图命令
        // 简化拆图
        internal static Point3d AreaPt(BlockReference block, Point3d insertPt, bool max)
        {
            // Returns the max or min corner of the block's extents. If reading the extents throws,
            // it falls back to a point 5000 units each way from the insert point; for example,
            // insert (100,200,0) with max gives (5100,5200,0).
            Point3d pt;
            if (max)
            {
                try
                {
                    pt = block.GeometricExtents.MaxPoint;
                }
                catch
                {
                    pt = insertPt + new Vector3d(5000, 5000, 0);
                }
            }
            else
            {
                try
                {
                    pt = block.GeometricExtents.MinPoint;
                }
                catch
                {
                    pt = insertPt - new Vector3d(5000, 5000, 0);
                }
            }
            return pt;
        }

        public static void TrimLineAndCopyAxisBref(Database db, Editor ed, ObjectId srcId, Line copyLine, Point3d pt, bool isStartPt, Vector3d vector)
        {
            #region 修剪复制轴线长度
            try
            {
                // The line must already be open for read. It is upgraded for the edit and
                // downgraded afterwards, and any failure here is swallowed so the number copy
                // still runs.
                copyLine.UpgradeOpen();
                if (isStartPt) copyLine.StartPoint = pt;
                else copyLine.EndPoint = pt;
                copyLine.DowngradeOpen();
            }
            catch { }
            #endregion

            #region 复制轴线编号
            BlockReference axisBref = null;
            string doteLayer = "DOTE";
            string axisLayer = "AXIS";
            SelectionFilter filter = SelectionTools.LayerFilters(axisLayer);
            // The line's layer picks the search. A DOTE line is traced to the axis line at its
            // chosen end, and an AXIS line is searched at its own ends. Any other layer leaves
            // axisBref null, and no copy is made.
            if (copyLine.Layer == doteLayer)
            {
                axisBref = GetAxisBrefFromDote(ed, filter, srcId, isStartPt);
            }
            else if (copyLine.Layer == axisLayer)
            {
                axisBref = GetAxisBrefFromAxis(ed, filter, srcId);
            }

            if (axisBref != null)
            {
                // For example, pt (0,0) and vector (0,900) place the copy at (0,900) and then move
                // the line end to (0,600), a third of the vector short of the copy.
                Point3d copyPt = pt + vector;
                ObjectId srcBId = axisBref.ObjectId;
                ObjectId cpBId = DotNetARX.EntTools.Copy(db, axisBref.Position, copyPt, new ObjectId[] { srcBId })[srcBId];
                try
                {
                    ScaleBref(cpBId);
                    copyLine.UpgradeOpen();
                    Point3d startPt = copyPt - vector / 3;
                    if (isStartPt) copyLine.StartPoint = startPt;
                    else copyLine.EndPoint = startPt;
                    copyLine.DowngradeOpen();
                }
                catch { }
            }
            #endregion

        }
        // 缩放至白底
        public static void ScaleBref(ObjectId bid)
        {
            BlockReference bRef = bid.GetObject(OpenMode.ForWrite) as BlockReference;
            // The factor 400/|X| brings the X scale to a magnitude of 400: X=100 scales by 4, and
            // X=-200 scales by 2, giving -400.
            DotNetARX.EntTools.Scale(bRef, bRef.Position, Math.Abs(400 / bRef.ScaleFactors.X));
        }


        // 复制轴号(复制时调用多次)(使用条件: 必须选择DOTE图层)
        public static BlockReference GetAxisBrefFromDote(Editor ed, SelectionFilter filter, ObjectId srcId, bool isStartPt)
        {
            BlockReference axisBref = null;

            // 得到参考线
            Line srcLine = srcId.GetObject(OpenMode.ForRead) as Line;
            // Only the end named by isStartPt is probed. The first LINE found there is passed to
            // GetAxisBrefFromAxis; a failed selection or no line gives null.
            Point3d srcPt = isStartPt ? srcLine.StartPoint : srcLine.EndPoint;

            #region 得到标注角度, 查找轴线
            PromptSelectionResult sr = SelectionTools.SelectAtPoint(ed, srcPt, filter);
            if (sr.Status != PromptStatus.OK) return null;

            foreach (var id in sr.Value.GetObjectIds())
            {
                if (id.ObjectClass.DxfName == "LINE")
                {
                    axisBref = GetAxisBrefFromAxis(ed, filter, id); break;
                }
            }
            #endregion

            return axisBref;
        }
        // 复制轴号(复制时调用多次)(使用条件: 选择线段重合点必须有图块)
        public static BlockReference GetAxisBrefFromAxis(Editor ed, SelectionFilter filter, ObjectId lnId)
        {
            // 得到轴线
            Line srcLine = lnId.GetObject(OpenMode.ForRead) as Line;
            Point3d[] aryPts = new Point3d[] { srcLine.StartPoint, srcLine.EndPoint };
            // The start point is checked before the end point, and the first "_AXISO" reference
            // found is returned.
            foreach (var pt in aryPts)
            {
                PromptSelectionResult sr = SelectionTools.SelectAtPoint(ed, pt, filter);
                if (sr.Status == PromptStatus.OK)
                {
                    foreach (var id in sr.Value.GetObjectIds())
                    {
                        if (BlockTools.GetBlockName(id) == "_AXISO")
                        {
                            return id.GetObject(OpenMode.ForRead) as BlockReference;
                        }
                    }
                }
            }
            return null;
        }

        #endregion
    }
}
