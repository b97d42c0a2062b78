/*
 * Holds the data and steps for drawing section elevations in ZwCAD. CvFrame's constructor asks the
 * user to pick section-line block references, orders them by their "剖切号1" attribute, records
 * PICKSTYLE before setting it to 0, and prepares layers. Hatch draws wall fills, purges unused
 * block definitions and restores PICKSTYLE, and Prompt reports counts, elapsed time and collected
 * errors. CvContent groups section objects by floor into FloorCvo items and derives an elevation's
 * frame lines from its per-floor elevation lines. Each FloorCvo places its object relative to its
 * floor's elevation line and records the ids it creates, while error text and ids reach CvFrame
 * through GetErrorContent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Authen;
using DotNetARX;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;

namespace PririTro
{
    static partial class CvTools
    {
        /// <summary>
        /// 绘制剖立面需要的数据
        /// </summary>
        internal partial class CvContent : ICvError
        {
            /// <summary>
            /// 划分楼层集合
            /// </summary>
            /// <param name="cvos"></param>
            internal void GetListFloorCvos(List<CvObject> cvos)
            {
                // Keys are the FloorElv values of Elv.DicFloorElvs, so each floor gets a list,
                // possibly empty, of FloorCvo wrappers for every object whose FloorNos contains
                // that floor's Floor_No; an object listed for three floors yields three FloorCvo
                // items. Each call replaces the whole dictionary.
                DicFloorCvos = Elv.DicFloorElvs.ToDictionary(d => d.Value, d => cvos.Where(cvo => cvo.FloorNos.Contains(d.Value.Floor_No)).Select(cvo => new FloorCvo(cvo, d.Value, this)).ToList());
            }

            internal LineSegment3d GetUpLine()
            {
                // Takes the line of the first elevation class in the first floor entry of
                // DicElvLines; GetLeftLine and GetRightLine build on this and GetDownLine. On an
                // empty dictionary FirstOrDefault yields a default pair whose Value is null, so
                // this throws.
                return DicElvLines.FirstOrDefault().Value.FirstOrDefault().Value.Line;
            }

            internal LineSegment3d GetDownLine()
            {
                // Mirror of GetUpLine using the last line of the last floor entry, so which line
                // counts as up or down follows the enumeration order of DicElvLines and of each
                // inner dictionary.
                return DicElvLines.LastOrDefault().Value.LastOrDefault().Value.Line;
            }

            internal LineSegment3d GetLeftLine()
            {
                // Joins the start points of the bottom and top lines; a down line starting at
                // (0,0) and an up line starting at (0,9000) give the left edge from (0,0) to
                // (0,9000).
                return new LineSegment3d(GetDownLine().StartPoint, GetUpLine().StartPoint);
            }
            internal LineSegment3d GetRightLine()
            {
                // Same as GetLeftLine but joins the end points, giving the right edge.
                return new LineSegment3d(GetDownLine().EndPoint, GetUpLine().EndPoint);
            }

            internal LineSegment3d GetVertLine(Point3d startPt, double dis, double height)
            {
                // Shifts startPt by dis along X and rises by height along Y; startPt (100,0), dis
                // 300 and height 3000 give a segment from (400,0) to (400,3000).
                return new LineSegment3d(startPt + new Vector3d(dis, 0, 0), startPt + new Vector3d(dis, height, 0));
            }

            public List<ObjectId> GetErrorIds()
            {
                // Returns the live list, so GetErrorContent appends these same ids.
                return ErrorIds;
            }

            public string GetError()
            {
                // Empty text means no errors, and GetErrorContent skips it; otherwise the messages
                // are joined with ";" and tagged as a graphic resource error.
                if (this.Errors.Count == 0)
                {
                    return string.Empty;
                }
                else
                {
                    return string.Join(";", this.Errors.ToArray()) + "(图形资源错误)";
                }
            }
        }

        /// <summary>
        ///绘制框架需要的数据
        /// </summary>
        internal class CvFrame : ICvError
        {
            /// <summary>
            /// 绘制成功立面图个数
            /// </summary>
            internal int Success { get; set; }

            /// <summary>
            /// 读取到的剖切线数量
            /// </summary>
            internal List<BlockReference> CvSections { get; set; } = new List<BlockReference>();

            /// <summary>
            /// 尺寸参数
            /// </summary>
            internal SizeSet Size { get; set; }

            /// <summary>
            /// 绘制墙体填充
            /// </summary>
            internal Dictionary<ObjectId, List<Point3d>> DicGroupHatch { get; set; } = new Dictionary<ObjectId, List<Point3d>>();

            /// <summary>
            /// 用于记录图形设置在绘制前和绘制后的变化
            /// </summary>
            internal object PickStyle { get; set; }

            internal bool InitInsPt { get; set; } = false;

            internal Point3d BasePt { get; set; }

            internal double OffsetLength { get; set; }

            /// <summary>
            /// Set when the frame is created; Prompt measures elapsed time from here.
            /// </summary>
            internal DateTime StartTime { get; set; } = DateTime.Now;

            internal DateTime EndTime { get; set; }

            /// <summary>
            /// Cleared by the constructor when the selection is not OK, reading fails or no section
            /// lines are found.
            /// </summary>
            internal bool CanContinue { get; set; } = true;

            internal List<string> Errors { get; set; } = new List<string>();

            internal List<ObjectId> ErrorIds { get; set; } = new List<ObjectId>();

            internal CvFrame(SizeSet size)
            {
                this.Size = size;
                // Works on the active document; any status other than OK, such as a cancelled
                // prompt, stops here before PICKSTYLE is recorded, leaving PickStyle null.
                var document = Application.DocumentManager.MdiActiveDocument;
                var database = document.Database;
                var editor = document.Editor;
                PromptSelectionOptions pso = new PromptSelectionOptions();
                pso.MessageForAdding = "\n请选择剖切线：";
                PromptSelectionResult ss = editor.GetSelection(pso);
                if (ss.Status != PromptStatus.OK)
                {
                    CanContinue = false;
                    return;
                }
                // The prior value is kept so Hatch can put it back after the constructor sets it
                // to 0.
                this.PickStyle = Application.GetSystemVariable("PICKSTYLE");
                using (Transaction trans = database.TransactionManager.StartTransaction())
                {
                    List<string> sectBlockNames = new List<string>() { CvTools.bn_Sect, DoorArgs.blockSectionLine };
                    try
                    {
                        // Keeps only block references whose block name is one of the two
                        // section-line block names, then orders them by the "剖切号1" attribute. Any
                        // exception here ends construction with CanContinue false, leaving the
                        // transaction without Commit.
                        CvSections = ss.Value.GetObjectIds().Where(d => d.ObjectClass.DxfName == "INSERT").Select(d => d.GetObject(OpenMode.ForRead) as BlockReference).Where(d => sectBlockNames.Contains(BlockTools.GetBlockName(d))).OrderBy(d => BlockTools.GetAttributeInBlockReference(d.ObjectId, "剖切号1")).ToList();
                    }
                    catch(Exception ex)
                    {
                        Errors.Add("剖切线获取失败:" + ex.Message);
                        CanContinue = false;
                        return;
                    }
                    // Nothing usable was picked; an error is recorded and drawing stops.
                    if (CvSections.Count == 0)
                    {
                        Errors.Add("剖切线数量为0");
                        CanContinue = false;
                        return;
                    }
                    // PICKSTYLE is set to 0 only after at least one section line is found, so the
                    // early exits leave the setting untouched.
                    Application.SetSystemVariable("PICKSTYLE", 0);
                    // Ensures every configured layer exists, then runs GetCVFiles inside the same
                    // transaction, which is committed only on this success path.
                    CommonArgs.listLayers.ForEach(d => CommonTools.AddAndSetLayer(database, d.LayerName, d.LayerDesc, d.LayerColor));
                    GetCVFiles();
                    trans.Commit();
                }
            }

            /// <summary>
            /// 绘制填充
            /// </summary>
            internal void Hatch()
            {
                var database = HostApplicationServices.WorkingDatabase;
                // Wall hatching is drawn only in the architectural style. A failure is logged and the rest
                // of the cleanup still runs.
                if (Size.Subject == CvSubject.Arch)
                {
                    try
                    {
                        VerSionDifference.DrawWallHatch(database, DicGroupHatch);
                    }
                    catch (Exception ex)
                    {
                        Errors.Add("墙体填充失败:" + ex.Message);
                    }
                }
                // Every block table record id is handed to Purge, which narrows the collection to
                // the ids the database reports as unreferenced; only those are erased. Any
                // exception is swallowed and the transaction is then not committed.
                using (var trans = database.TransactionManager.StartTransaction())
                {
                    try
                    {
                        //清理未使用的块定义
                        var blockTable = trans.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                        var list = new ObjectIdCollection();
                        foreach (ObjectId objId in blockTable as SymbolTable)
                        {
                            list.Add(objId);
                        }
                        database.Purge(list);
                        foreach (ObjectId id in list)
                        {
                            id.Erase();
                        }
                        trans.Commit();
                    }
                    catch
                    { }
                }
                // Restores the PICKSTYLE value recorded in the constructor.
                if (this.PickStyle != Application.GetSystemVariable("PICKSTYLE"))
                {
                    Application.SetSystemVariable("PICKSTYLE", this.PickStyle);
                }
            }

            internal void GetErrorContent(ICvError cvError)
            {
                // Adds the source's error text only when it is not empty; Distinct in Prompt then
                // folds repeated strings.
                string error = cvError.GetError();
                if (!string.IsNullOrEmpty(error))
                {
                    this.Errors.Add(error);
                }
                // Ids are appended even when the source reported no error text.
                this.ErrorIds.AddRange(cvError.GetErrorIds());
            }

            internal void Prompt()
            {
                // Nothing is reported when no section lines were read.
                if (CvSections.Count > 0)
                {
                    var database = HostApplicationServices.WorkingDatabase;
                    var str = new List<string>();
                    EndTime = DateTime.Now;
                    TimeSpan usedTime = EndTime - StartTime;
                    // Elapsed time split for display: 125 seconds gives totalMinutes 2, seconds 5
                    // and totalSeconds 125.
                    double totalMinutes = Math.Floor(usedTime.TotalMinutes);
                    double seconds = Math.Floor(usedTime.TotalSeconds % 60);
                    double totalSeconds = Math.Floor(usedTime.TotalSeconds);
                    if (Size.IsPrompt)
                    {
                        // Failures are section lines read minus Success, so Success has to be
                        // raised once for each finished elevation.
                        string s = $"本次绘制成功 {Success} 个剖立面，失败 {CvSections.Count - Success} 个，耗时 {totalMinutes} 分钟 {seconds} 秒。 ";
                        if (Success > 0)
                        {
                            // Average shown only when something succeeded, which avoids dividing
                            // by zero; 125 seconds over 4 successes gives Convert.ToInt32(31.25) =
                            // 31.
                            s += $"平均 {Convert.ToInt32(totalSeconds / Success)} 秒/个。";
                        }
                        str.Add(s);
                    }
                    if (Errors.Count > 0)
                    {
                        if (ErrorIds.Count > 0)
                        {
                            CommonTools.ShowEntityIds(database, ErrorIds.Distinct().ToArray());
                        }
                        // Repeated messages, such as the same object error collected from several
                        // floors, appear once; a closing line asks users to send the drawing to
                        // the developers.
                        str.Add(string.Join("\n", Errors.Distinct().ToArray()));
                        str.Add("\n使用中的问题，可以带原图纸发给开发人员，以更方便大家使用，谢谢。");
                    }
                    if (str.Count > 0)
                    {
                        // One information box with its parts separated by blank lines, shown only
                        // when IsPrompt or errors produced text.
                        System.Windows.Forms.MessageBox.Show(string.Join("\n\n", str.ToArray()), "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }
                }
            }

            public List<ObjectId> GetErrorIds()
            {
                return ErrorIds;
            }

            public string GetError()
            {
                if (this.Errors.Count == 0)
                {
                    return string.Empty;
                }
                else
                {
                    // Same pattern as the other error sources, tagged as an overall error.
                    return string.Join(";", this.Errors.ToArray()) + "(总体错误)";
                }
            }
        }

        /// <summary>
        /// 绘制单个cvo需要的数据
        /// </summary>
        internal partial class FloorCvo
        {
            internal SectionLine SectionLine { get; set; }

            internal FloorElv FE { get; set; }

            internal Point3d InsertPt { get; set; }

            internal CvObject Cvo { get; set; }

            /// <summary>
            /// Entities created for this object on this floor.
            /// </summary>
            internal List<ObjectId> Ids { get; set; } = new List<ObjectId>();

            /// <summary>
            /// Elevation lines of this floor keyed by elevation class, taken from
            /// CvContent.DicElvLines.
            /// </summary>
            internal Dictionary<ElvClass, ElvLine> ElvLines = new Dictionary<ElvClass, ElvLine>();

            internal List<LineSegment3d> AssistLine { get; set; } = new List<LineSegment3d>();

            internal List<DimLinePts> Dims { get; set; } = new List<DimLinePts>();

            internal FloorCvo(CvObject cvo, FloorElv floorElv, CvContent content)
            {
                FE = floorElv;
                SectionLine = cvo.SectionLine;
                // DicElvLines must already hold this floor, and its entry must contain Cvo.EC, or
                // the indexers throw.
                ElvLines = content.DicElvLines[FE];
                Cvo = cvo;
                // Insertion point is the start of the floor's line for this elevation class,
                // shifted along X by the distance from AxisY to Position; start (1000,0,0) with
                // distance 2500 gives (3500,0,0).
                InsertPt = ElvLines[Cvo.EC].Line.StartPoint + new Vector3d(SectionLine.AxisY.GetDistanceTo(Cvo.Position), 0, 0);
            }

            internal void DrawCvo()
            {
                var database = HostApplicationServices.WorkingDatabase;
                // Non-parallel walls are drawn between the two ends of their projection line, each
                // placed at its distance from AxisY along the floor's elevation line.
                if (Cvo is Wall wall && !wall.IsParallel)
                {
                    double dis1 = SectionLine.AxisY.GetDistanceTo(Cvo.ProjectionLine.StartPoint);
                    double dis2 = SectionLine.AxisY.GetDistanceTo(Cvo.ProjectionLine.EndPoint);
                    var basePt = ElvLines[Cvo.EC].Line.StartPoint;
                    var pt1 = basePt + new Vector3d(dis1, 0, 0);
                    var pt2 = basePt + new Vector3d(dis2, 0, 0);
                    switch (wall.WM)
                    {
                        case WallMaterial.ConcreteWall:
                            {
                                // Concrete walls get two vertical edge lines whose height includes
                                // the surface layer: Clear_Height 2800 plus Surface_Thick 50 gives
                                // 2850.
                                double h = FE.Clear_Height + FE.Surface_Thick;
                                var line1 = new Line() { StartPoint = pt1, EndPoint = pt1 + new Vector3d(0, h, 0), Layer = Cvo.Layer };
                                var line2 = new Line() { StartPoint = pt2, EndPoint = pt2 + new Vector3d(0, h, 0), Layer = Cvo.Layer };
                                this.Ids.AddRange(Tools.AddToCurrentSpace(database, new Entity[] { line1, line2 }));
                                // These two edges replace any earlier AssistLine entries.
                                this.AssistLine = new List<LineSegment3d> { line1.GetGeCurve() as LineSegment3d, line2.GetGeCurve() as LineSegment3d };
                            }
                            break;
                        case WallMaterial.BrickWall:
                            {
                                Polyline poly = new Polyline() { Layer = Cvo.Layer };
                                // Brick walls become a rectangle from pt1 to pt2 raised by
                                // Clear_Height only, without Surface_Thick.
                                PolylineTools.CreateRectangle(poly, pt1, pt2 + new Vector3d(0, FE.Clear_Height, 0));
                                var id = Tools.AddToCurrentSpace(database, poly);
                                Ids.Add(id);

                                // Hatch pattern scale is 1270 when the drawing's units are inches,
                                // otherwise 50.
                                double s = database.Insunits == UnitsValue.Inches ? 1270 : 50;
                                // Hatch failures are ignored, so the outline stays; the hatch id
                                // is recorded only when the hatch has a database id.
                                try
                                {
                                    Hatch hatch = new Hatch { Layer = CommonArgs.layerHatch, PatternScale = s };
                                    HatchTools.CreateHatch(hatch, HatchPatternType.PreDefined, CommonArgs.brickStyle, true);
                                    ObjectIdCollection ids = new ObjectIdCollection();
                                    ids.Add(id);
                                    hatch.AppendLoop(HatchLoopTypes.Outermost, ids);
                                    hatch.EvaluateHatch(true);
                                    if (hatch.ObjectId != ObjectId.Null)
                                    {
                                        Ids.Add(hatch.ObjectId);
                                    }
                                }
                                catch { }
                            }
                            break;
                    }
                }
                else if (Cvo is Column column)
                {
                    // Columns without a positive clear height draw nothing.
                    if (FE.Clear_Height > 0)
                    {
                        double dis1 = SectionLine.AxisY.GetDistanceTo(column.Position);
                        var pt = ElvLines[Cvo.EC].Line.StartPoint + new Vector3d(dis1, 0, 0);
                        Line line1 = new Line() { StartPoint = pt, EndPoint = pt + new Vector3d(0, FE.Clear_Height, 0), Layer = Cvo.Layer };
                        Ids.Add(Tools.AddToCurrentSpace(database, line1));
                    }
                }
                //块
                else if (Cvo is BlockCvo blockCvo)
                {
                    // Floor values passed as dynamic block parameters; 面层厚 scales the elevation
                    // difference by 1000, so Arch_Elv 3.05 and Stru_Elv 3.00 give 50.
                    Dictionary<string, object> properties = new Dictionary<string, object>
                    {
                        { "面层厚", Convert.ToDouble(FE.Arch_Elv - FE.Stru_Elv) * 1000 },
                        { "板厚", Convert.ToDouble(FE.Plate_Thick) },
                        { "建筑层高", Convert.ToDouble(FE.Arch_Thick) },
                        { "结构层高", Convert.ToDouble(FE.Stru_Thick) },
                        { "净高", Convert.ToDouble(FE.Clear_Height) }
                    };
                    // Extra parameter for a top-class object on a floor with no surface layer.
                    if (Cvo.EC == ElvClass.Top && FE.Surface_Thick == 0)
                    {
                        properties.Add("面层0", "0");
                    }
                    // The block definition is fetched and imported first; when this call returns
                    // false, nothing is inserted.
                    if (CommonTools.DownloadFileAndImportBlock(database, ServerArgs.cvtf, dicCVFiles, cvFiles, new string[] { blockCvo.GetBlockName() }))
                    {
                        using (var trans = database.TransactionManager.StartTransaction())
                        {
                            var id = BlockTools.InsertBlockReference(database.CurrentSpaceId, blockCvo.Layer, blockCvo.GetBlockName(), InsertPt, blockCvo.Scale, 0);
                            if (id != ObjectId.Null)
                            {
                                // The object's own parameters are written first and the floor
                                // values after them.
                                BlockTools.SetDynBlockValues(id, blockCvo.DynPara);
                                BlockTools.SetDynBlockValues(id, properties);
                                // Assist lines are read from the inserted reference before it may
                                // be exploded.
                                GetBlockAssistLine(id);
                                // Exploded blocks leave id handling to Explode; otherwise the
                                // reference itself is recorded.
                                if (Cvo.IsExplode)
                                {
                                    Explode(id);
                                }
                                else
                                {
                                    Ids.Add(id);
                                }
                            }
                            trans.Commit();
                        }
                    }
                }
            }
        }
    }
}
