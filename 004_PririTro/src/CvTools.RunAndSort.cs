/*
 * Draws a section view's annotations, groups the produced entities and reports drawing errors. The
 * CvSort constructor computes key and hatch lines, then SortDrawing runs a fixed pipeline: collect
 * entities, blocks and Tch objects, filter and merge walls and columns, assign floor numbers,
 * split by floor and draw. After that it computes dimension lines. CvRun then adds the title,
 * break lines and elevation symbols, and finally SetGroup bundles every id in Ids into one group.
 * Failures go into Errors and ErrorIds instead of being thrown, and CanContinue decides whether
 * later steps still run.
 */
using Authen;
using DotNetARX;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PririTro
{


    internal static partial class CvTools

    {
        internal partial class CvRun : ICvError
        {
            private void DrawTitle()
            {
                try
                {
                    // A failed download is only recorded, and the method still tries to insert the
                    // title block afterwards.
                    if (!CommonTools.DownloadFileAndImportBlock(DB, ServerArgs.cvtf, dicCVFiles, cvFiles, new string[] { bn_Title }))
                    { Errors.Add("图名下载失败。"); }

                    // The title text is built from the section line's "剖切号1" attribute, and the
                    // scale attribute is fixed at 1:50.
                    Dictionary<string, string> dicAtt = new Dictionary<string, string>()
                {
                    {"图名",BlockTools.GetAttField(Sort.Source.SectionLine.ObjectId,"剖切号1")+" - "+BlockTools.GetAttField(Sort.Source.SectionLine.ObjectId,"剖切号1")+"剖面图"  },
                    {"比例","1:50"  }
                };

                    // The title is centred horizontally on the midpoint of the content's bottom
                    // line.
                    Point3d pos_title = Sort.Content.GetDownLine().MidPoint;
                    double elev_min = 0;
                    // When dotes exist, the lowest reference is the first dote line's start Y.
                    // Otherwise it is the lowest start Y among dimension lines that hold points;
                    // if none hold points, Min throws and the catch below records the error.
                    if (Sort.ListDotes.Count > 0)
                    {
                        elev_min = Sort.ListDotes.FirstOrDefault().DoteLine.StartPoint.Y;
                    }
                    else
                    {
                        elev_min = Content.DicDpDims.Where(d => d.Value.Pts.Count > 0).Min(d => d.Value.Line.StartPoint.Y);
                    }

                    // The title drops below whichever is lower, the bottom line or that elevation,
                    // by ExtDote. Example: bottom Y 0, elev_min -1200 and ExtDote 500 give Y
                    // -1700.
                    pos_title = new Point3d(pos_title.X, Math.Min(pos_title.Y, elev_min) - Frame.Size.ExtDote, 0);

                    //打在轴网下
                    ObjectId spcId = BlockTools.InsertBlockReference(DB.CurrentSpaceId, CommonTools.GetLayer(DB, bn_Title, CommonArgs.layerLabel), bn_Title, pos_title, new Scale3d(0.5), 0, dicAtt);
                    if (spcId != ObjectId.Null)
                    {
                        Tools.GetEditor(DB).Regen();
                        // The title length grows with the character count of the "图名" attribute:
                        // 10 characters give 10*450*0.5*0.8+100 = 1900.
                        BlockTools.SetDynBlockValue(spcId, "Length", BlockTools.GetAttributeInBlockReference(spcId, "图名").Length * 450 * 0.5 * 0.8 + 100);
                        Ids.Add(spcId);
                    }
                    else
                    { Errors.Add("图名添加失败"); }
                }
                catch (Exception ex)
                {
                    // Every exception ends as a message here, and nothing is rethrown to the
                    // caller.
                    Errors.Add("图名添加过程出错。错误: " + ex.Message);
                }
            }

            /// <summary>
            /// Imports the four blocks once and then draws the start side first and the end side
            /// second; a failed import is recorded but drawing still proceeds.
            /// </summary>
            internal void DrawBreakElvs()
            {
                if (!CommonTools.DownloadFileAndImportBlock(DB, ServerArgs.cvtf, dicCVFiles, cvFiles, new string[] { bn_Break, bn_Elv_Plan, bn_Elv_Left, bn_Elv_Right }))
                {
                    Errors.Add("折断线或标高图块下载失败。");
                }

                DrawBreakElv(true);
                DrawBreakElv(false);
            }

            /// <summary>
            /// Each side picks its own boundary line, elevation keys and symbol block, so one body
            /// serves both the left and right edges.
            /// </summary>
            private void DrawBreakElv(bool isStart)
            {
                /*绘制折断线、标高*/
                LineSegment3d seg = isStart ? Content.GetLeftLine() : Content.GetRightLine();
                DP dp = isStart ? DP.ElvLeft : DP.ElvRight;
                DP dpDim = isStart ? DP.DimElvLeft : DP.DimElvRight;

                string bn = isStart ? bn_Elv_Left : bn_Elv_Right;
                // The break line sits at the side line's start point, rotated a quarter turn; its
                // Height is then set to that line's length so it spans the whole side.
                ObjectId spcId = BlockTools.InsertBlockReference(DB.CurrentSpaceId, CommonTools.GetLayer(DB, bn_Break, CommonArgs.layerLabel), bn_Break, seg.StartPoint, new Scale3d(0.5), Math.PI / 2);

                if (spcId != ObjectId.Null)
                {
                    BlockTools.SetDynBlockValue(spcId, "Beyond", Frame.Size.ExtBreakLine);
                    BlockTools.SetDynBlockValue(spcId, "Height", seg.Length);
                    Ids.Add(spcId);
                }
                else { Errors.Add("折断线添加失败。"); }
                // Floors are walked in dictionary order, and index 0 and the last index get
                // special treatment below.
                for (int i = 0; i < Content.Elv.DicFloorElvs.Count; i++)
                {
                    var flr = Content.Elv.DicFloorElvs.ElementAt(i);
                    for (int j = 0; j < Content.DicElvLines[flr.Value].Count(); j++)
                    {
                        var ev = Content.DicElvLines[flr.Value].ElementAt(j);
                        Point3d pos = isStart ? ev.Value.Line.StartPoint : ev.Value.Line.EndPoint;
                        // Every elevation line adds a dimension point except the Height line of
                        // the first floor and the Plate line of the last floor.
                        if (!((i == 0 && ev.Key == ElvClass.Height) || (i == Content.Elv.DicFloorElvs.Count - 1 && ev.Key == ElvClass.Plate)))
                        {
                            /*绘制标高标注*/
                            Content.DicDpDims[dpDim].Pts.Add(pos);
                        }
                        // A symbol goes on each Height line, and on the Stru line only for the
                        // first floor.
                        if (ev.Key == ElvClass.Height || (i == 0 && ev.Key == ElvClass.Stru))
                        {
                            /*绘制标高符号*/
                            Dictionary<string, string> dicAtt = new Dictionary<string, string>()
                            {
                                {"标高组",Content.Elv.Tag},
                                {"楼层",flr.Key.ToString() },
                                {"标高",ev.Value.StrValue  }
                            };

                            // The point is snapped onto this side's elevation line, so the symbol
                            // and its point lie on that line rather than at the element's end.
                            pos = Content.DicDpDims[dp].Line.GetClosestPointTo(pos).Point;
                            Content.DicDpDims[dp].Pts.Add(pos);

                            spcId = BlockTools.InsertBlockReference(DB.CurrentSpaceId, CommonTools.GetLayer(DB, bn, CommonArgs.layerLabel), bn, pos, new Scale3d(0.5), 0, dicAtt);
                            if (spcId != ObjectId.Null)
                            {
                                BlockTools.SetDynBlockValue(spcId, "形式", "带基线标高");
                                // The level name comes from dicEcName, keyed by the elevation
                                // class.
                                BlockTools.SetDynBlockValue(spcId, "标高级别", dicEcName[ev.Key]);
                                Ids.Add(spcId);
                            }
                            else
                            {
                                Errors.Add("折断线添加失败。");
                                // A failed insert stops the rest of this side only; DrawBreakElvs
                                // still calls the other side separately.
                                return;
                            }
                        }
                    }
                }

            }

            /// <summary>
            /// 设置组
            /// </summary>
            internal void SetGroup()
            {
                // The drawn section objects of every floor join the annotation ids, so the group
                // covers both.
                Ids.AddRange(Content.DicFloorCvos.SelectMany(d => d.Value).SelectMany(d => d.Ids).ToList());
                try
                {
                    Database db = HostApplicationServices.WorkingDatabase;
                    // The group is keyed by the section line's handle string, which ties one group
                    // to one section line.
                    GroupCvId = GroupTools.SetGroup(db, Sort.Source.SectionLine.ObjectId.Handle.ToString(), groupDesc_CV, Ids.ToArray());
                    // When the source already has a group, the new group's entities are also
                    // appended to it.
                    if (GroupCvId != ObjectId.Null && Sort.Source.GroupIpId != ObjectId.Null)
                    {
                        Group gIp = (Group)Sort.Source.GroupIpId.GetObject(OpenMode.ForRead);
                        Group gCv = (Group)GroupCvId.GetObject(OpenMode.ForRead);
                        GroupTools.AppendEntityToGroup(gIp.ObjectId, gCv.GetAllEntityIds());
                    }
                }
                catch (Exception ex)
                {
                    Errors.Add("组设置出错。" + ex.Message);
                    ErrorIds.Add(Sort.Source.SectionLine.ObjectId);
                    // A grouping failure marks the section line as an error object and stops later
                    // steps through CanContinue.
                    CanContinue = false;
                }

            }
            #region 错误报告
            public List<ObjectId> GetErrorIds()
            {
                return ErrorIds;
            }

            /// <summary>
            /// Returns an empty string when there are no errors; otherwise the messages are joined
            /// with ";" plus a suffix, e.g. ["A","B"] gives "A;B(图形绘制错误)".
            /// </summary>
            public string GetError()
            {
                if (Errors.Count == 0)
                { return string.Empty; }
                else
                { return string.Join(";", Errors.ToArray()) + "(图形绘制错误)"; }
            }

            #endregion
        }

        internal partial class CvSort : ICvError
        {
            internal CvContent Content { get; set; }
            internal CvFrame Frame { get; set; }
            internal CvSource Source { get; set; }
            /// <summary>
            /// SortEntObj, SortBlocks and SortTchObj fill this list, SortCvos rebuilds it, and
            /// SortColumn appends the surviving columns.
            /// </summary>
            internal List<CvObject> ListCvos { get; set; } = new List<CvObject>();
            internal List<Column> ListColumns { get; set; } = new List<Column>();
            internal List<Dote> ListDotes { get; set; } = new List<Dote>();
            internal List<Point3d> ListHatchPts { get; set; } = new List<Point3d>();

            /// <summary>
            /// Starts true; a failure sets it false so that the dimension steps in SortDrawing are
            /// skipped.
            /// </summary>
            internal bool CanContinue { get; set; } = true;
            internal List<string> Errors { get; set; } = new List<string>();
            internal List<ObjectId> ErrorIds { get; set; } = new List<ObjectId>();

            internal CvSort(CvSource source, CvContent content)
            {

                Source = source;
                Content = content;
                Frame = source.Frame;
                if (CanContinue)
                {
                    try
                    {
                        #region 获取切割线

                        Convert.ToDouble(content.Elv.DicFloorElvs.FirstOrDefault().Value.Arch_Elv - content.Elv.DicFloorElvs.LastOrDefault().Value.Plate_Elv);

                        // Key lines are computed from the length of the section line's X axis.
                        Content.GetKeyLines(source.SectionLine.AxisX.Length);

                        // Each area-line pair yields two hatch points. The first is Plm of the
                        // first line shifted right by that line's length, and the second is Plm of
                        // the second line shifted left by its length. Example: Plm at (0,0,0) with
                        // length 300 gives (300,0,0).
                        ListHatchPts = Content.DicAreaLines.SelectMany(d => new List<Point3d>() {
                        GeoMath.Plm(d.Value[0])+new Vector3d(d.Value[0].Length,0,0),
                        GeoMath.Plm(d.Value[1])+new Vector3d(-d.Value[1].Length,0,0)


                    }).ToList();

                        #endregion
                    }
                    catch (Exception ex)
                    {
                        Errors.Add("剖切线获取失败:" + ex.Message);
                        CanContinue = false;
                    }
                }
                // SortDrawing runs even when key-line extraction failed; only its final dimension
                // steps check CanContinue.
                SortDrawing();

                // Errors are handed to the frame only after the whole pipeline has run.
                Frame.GetErrorContent(this);

            }

            /// <summary>
            /// The order matters. SortCvos reorders what the three collectors gathered, SortColumn
            /// filters columns against that result, and floor numbers must exist before
            /// GetListFloorCvos splits the objects by floor.
            /// </summary>
            internal void SortDrawing()
            {
                /*获取平面对象。墙、玻璃幕墙、门窗、柱*/
                SortEntObj();
                SortBlocks();
                SortTchObj();

                /*对墙和玻璃幕墙进行排序*/
                SortCvos();

                /*对柱进行排序*/
                SortColumn();

                /*获取楼层编号*/
                ListCvos.ForEach(d => d.GetFloorNos(Content.Elv));

                /*按楼层分割数据*/
                Content.GetListFloorCvos(ListCvos);

                /*绘制剖面对象*/
                Content.DicFloorCvos.SelectMany(d => d.Value).ToList().ForEach(fc => fc.DrawCvo());

                /*获取关键线和尺寸线*/
                GetKeyLines();
                // Dimension lines depend on the key lines, so they are built only while
                // CanContinue is still true.
                if (CanContinue)
                {
                    Content.GetDicDpLine(Frame.Size);

                    SortDimObj();
                }



            }
            /// <summary>
            ///  对柱进行排序
            /// </summary>
            private void SortColumn()
            {
                #region 中柱排序
                // Columns are ordered by their distance from the section's Y axis.
                ListColumns = ListColumns.OrderBy(d => Source.SectionLine.AxisY.GetDistanceTo(d.Position)).ToList();

                // A column is dropped when a line through its position along the Y axis direction
                // crosses any object's projection line, so covered columns are left out. The rest
                // are appended as CvObjects.
                ListColumns = ListColumns.Where(col => ListCvos.Where(d => d.ProjectionLine.IntersectWith(new Line3d(col.Position, Source.SectionLine.AxisY.Direction)) != null).ToList().Count == 0).ToList();
                ListCvos.AddRange(ListColumns.Select(d => d as CvObject));
                #endregion
            }

            /// <summary>
            /// Parallel walls act only as occluders. Non-parallel walls with a projection length
            /// above zero join ListCvos, which is deduplicated and ordered by distance from the Y
            /// axis, with higher Grade first on ties.
            /// </summary>
            private void SortCvos()
            {
                /*先处理平行墙体：可直接获取左右边线*/
                List<Wall> listPll = Source.ListWalls.Where(d => d.IsParallel).OrderBy(d => Source.SectionLine.AxisY.GetDistanceTo(d.ProjectionLine)).ToList();
                ListCvos.AddRange(Source.ListWalls.Where(d => !d.IsParallel && d.ProjectionLine.Length > 0).Select(d => d as CvObject));
                ListCvos = ListCvos.Distinct().OrderBy(d => Source.SectionLine.AxisY.GetDistanceTo(d.ProjectionLine)).ThenByDescending(d => d.Grade).ToList();

                /*梳理墙体，找出被遮挡墙体*/
                List<CvObject> listRarg = new List<CvObject>();
                for (int i = 0; i < ListCvos.Count; i++)
                {
                    /*当前处理构件*/
                    CvObject current = ListCvos[i];
                    // For each parallel wall, the object's projection line is projected along the
                    // Y axis direction onto a plane through the wall start. That plane's normal is
                    // the wall direction rotated a quarter turn about Z, and the result is
                    // overlapped with the wall.
                    bool isBlocked = false;

                    foreach (Wall parWall in listPll)
                    {
                        /*墙体所在投影面为X轴方向上的一个平面，计算当前构件与该面投影的相交线。*/
                        Entity3d ent = current.ProjectionLine.GetProjectedEntity(new Plane(parWall.ProjectionLine.StartPoint, parWall.ProjectionLine.Direction.RotateBy(Math.PI / 2, Vector3d.ZAxis)), Source.SectionLine.AxisY.Direction);

                        //相交重合线段
                        var over = parWall.ProjectionLine.Overlap((ent as LineSegment3d));

                        //构件在墙体前时，切相交线段属性重合，当前物体可遮挡
                        if (current.ProjectionLine.GetDistanceTo(Source.SectionLine.AxisX) > parWall.ProjectionLine.GetDistanceTo(Source.SectionLine.AxisX) && over != null)
                        {
                            // An object counts as hidden when it lies farther from the X axis than
                            // the wall and its projection overlaps that wall.
                            isBlocked = true;
                            break;
                        }

                    }

                    // Only objects that no parallel wall hides go on to the merge step.
                    if (!isBlocked)
                    {
                        listRarg.Add(current);
                    }
                }

                /*处理非平行墙体*/
                ListCvos.Clear();
                // Consecutive objects are merged while the start object's projection line meets a
                // line through the next object's start point along the Y axis. Each such run
                // becomes the single member with the lowest Grade.
                for (int i = 0; i < listRarg.Count; i++)
                {
                    /*当前处理对象*/
                    CvObject start = listRarg[i];

                    // The last object has nothing after it to compare with, so it is kept as it
                    // is.
                    if (i == listRarg.Count - 1)
                    {
                        ListCvos.Add(start);
                        continue;
                    }

                    /*相交构件集合*/
                    List<CvObject> listExt = new List<CvObject>() { start };

                    for (int j = i + 1; j < listRarg.Count; j++)
                    {
                        CvObject objNext = listRarg[j];

                        /*相交相交线*/
                        Line3d unitLine = new Line3d(objNext.ProjectionLine.StartPoint, Source.SectionLine.AxisY.Direction);

                        /*两个构件相交*/
                        if (start.ProjectionLine.IntersectWith(unitLine) != null)
                        {
                            listExt.Add(objNext);
                            /*当循环到一个在最后一行的相交的物体以后，默认其后的物体所在行都不可能再相交了*/
                            if (j == listRarg.Count - 1)
                            {
                                // When the run reaches the end of the list, i jumps to the last
                                // index, so the outer loop finishes.
                                i = j;
                                ListCvos.Add(listExt.OrderBy(d => d.Grade).FirstOrDefault());
                            }
                            continue;
                        }
                        else//没有相交构件
                        {
                            // Example: for A, B and C, where A meets B's line but not C's, the run
                            // {A,B} is collapsed and i becomes 1. The outer i++ then resumes the
                            // loop at C.
                            i = j - 1;
                            ListCvos.Add(listExt.OrderBy(d => d.Grade).FirstOrDefault());

                            break;
                        }

                    }



                }

            }
            #region 图层分类处理

            /// <summary>
            /// 小于天正支持的图元的分类
            /// </summary>
            private void SortEntObj()
            {
                try
                {
                    /*获取线对象*/
                    GetCurve();

                }
                catch (Exception ex)
                {
                    // The failure is recorded against the section line, but CanContinue is left
                    // unchanged, so the pipeline keeps going.
                    Errors.Add("获取墙体线出错。" + ex.Message);
                    ErrorIds.Add(Source.SectionLine.ObjectId);
                }
            }


            /// <summary>
            /// 天正识别的图元分类
            /// </summary>
            private void SortTchObj()
            {
                try
                {
                    // Tch columns are picked by DXF name, and each one produces two Column objects
                    // through GetTchColumn.
                    List<Entity> ListTchCol = Source.TchObjs.Where(d => d.ObjectId.ObjectClass.DxfName == "TCH_COLUMN").ToList();
                    ListColumns.AddRange(ListTchCol.SelectMany(d => GetTchColumn(d)).ToList());

                    /*获取天正墙体洞口*/
                    foreach (Entity opening in Source.TchObjs.Where(d => d.ObjectId.ObjectClass.DxfName == "TCH_OPENING"))
                    {
                        // Each TCH_OPENING becomes a BlockCvo built from the walls, the window
                        // points, the section line and the value 20.
                        ListCvos.Add(new BlockCvo(opening, Source.ListWalls, Source.WindowPts, Source.SectionLine, 20));
                    }
                }
                catch (Exception ex)
                {
                    // As in SortEntObj, the failure is recorded but CanContinue is not cleared.
                    Errors.Add(Source.SectionLine.SectionId + " - " + Source.SectionLine.SectionId + " Tch 类型对象获取出错。" + ex.Message);
                    ErrorIds.Add(Source.SectionLine.ObjectId);
                }
            }

            /// <summary>
            /// 由天正柱外包框的两个角点生成柱
            /// </summary>
            /// <param name="entity">天正的标准柱</param>
            internal List<Column> GetTchColumn(Entity entity)
            {
                // One Column is placed at each corner of the entity's geometric extents, the min
                // corner and the max corner, both with the value 40.
                return new List<Column>()
                {
                    new Column(entity, entity.GeometricExtents.MinPoint, Source.SectionLine, 40) ,
                    new Column(entity, entity.GeometricExtents.MaxPoint, Source.SectionLine, 40)


                };
            }




            #endregion
        }


    }
}
