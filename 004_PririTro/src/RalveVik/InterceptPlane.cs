/*
 * Implements a ZwCAD dialog that turns closed polylines on the lead layer into detail drawings. It
 * draws or splits those frames, copies what a frame covers to an insertion point, and trims or
 * clips whatever crosses the frame edge. It then rescales text and adds break lines, axis bubbles,
 * dimensions and index and title blocks, and gathers each result into a group named after the
 * source frame's handle. Settings live in static fields shared by every instance; ReadIni loads
 * them from the registry on Load and the settings dialog saves them. ButtonReadRectangle_Click
 * runs each frame in a fixed order (GetObjectId, DrawBreakLine, copy, Pretreatment,
 * InterceptDrawing, DrawingTitle, dimensioning, grouping), clearing the static per-frame
 * collections first so the helpers can fill them. The remaining buttons act on finished results:
 * switching between a frame and its drawing, selecting opened walls, and laying groups out on A1
 * sheets.
 */
using DotNetARX;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.ApplicationServices;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace PririTro.RalveVik
{
    public partial class InterceptPlane : Form
    {
        private System.ComponentModel.IContainer components;
        private PictureBox pbShow;
        private Button buttonDrawRectangle;
        private Button buttonReadRectangle;
        private Button buttonSet;
        private Button buttonCancleField;
        private Button buttonBreakWall;
        private Button buttonChangeView;
        /// <summary>
        /// buttonSlipRec is wired to ButtonDrawRectangle_Click as well; the handler compares sender
        /// with this field to switch from plain drawing to splitting existing frames.
        /// </summary>
        private Button buttonSlipRec;
        private Button btCancel;
        private Button buttonSendFrame;

        public InterceptPlane()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs each time the dialog loads. A failed Commands.LogIn disposes the form and returns
        /// before anything else happens. Without PlaneIntercept permission only the frame-reading
        /// button is disabled. ReadIni then overwrites the static defaults with stored registry
        /// values, so settings saved in an earlier session apply here.
        /// </summary>
        private void InterceptPlane_Load(object sender, EventArgs e)
        {
            if (!Commands.LogIn(true, true))
            {
                Dispose();
                return;
            }

            #region 是否限制平面截取
            if(!Authen.Cmds.CheckPower(Authen.ServerArgs.SydaNor.PlaneIntercept))
            {
                buttonReadRectangle.Enabled = false;
            }
            #endregion
            ReadIni();
        }

        #region 截取框
        /// <summary>
        /// Segments of the frame being processed, already shifted by the copy offset, so break
        /// lines, clip points and title positions computed from it land in the copied drawing;
        /// reassigned for each frame in ButtonReadRectangle_Click.
        /// </summary>
        static List<LineSegment2d> lines = new List<LineSegment2d>();
        /// <summary>
        /// Maps each frame segment to extents of walls, openings, columns and dimension-layer
        /// curves found near it; Pretreatment fills it through CommonTools.GetDimAngleEntity,
        /// DimObjectExt consumes it, and it is cleared for every frame.
        /// </summary>
        static Dictionary<LineSegment2d, List<Extents2d>> dicDimLineObject = new Dictionary<LineSegment2d, List<Extents2d>>();
        /// <summary>
        /// Same shape as dicDimLineObject but filled only from dashed axis lines kept by TrimCurve;
        /// its entries are merged into dicDimLineObject and also dimensioned again on their own at
        /// a larger offset.
        /// </summary>
        static Dictionary<LineSegment2d, List<Extents2d>> dicDimDote = new Dictionary<LineSegment2d, List<Extents2d>>();
        /// <summary>
        /// Block reference id mapped to the ids of the loose copies ExplodeBackDrawing made from
        /// it. Cleared once per run, not per frame, so a block exploded for one frame stays
        /// excluded from later frames' selections; FinalTreatment erases every listed copy.
        /// </summary>
        static Dictionary<ObjectId, List<ObjectId>> dicBackDrawing = new Dictionary<ObjectId, List<ObjectId>>();
        /// <summary>
        /// When false the closing summary omits timing, but it still appears whenever any frame
        /// logged an error.
        /// </summary>
        static bool openPrompt = true;                                                      //开启命令行提示
        #region 参数
        /// <summary>
        /// IsBackBlock compares this with width × height / 1,000,000 of a block's extents; e.g.
        /// 40000 × 30000 gives 1200, which reaches the default 1000.
        /// </summary>
        static double baseArea = 1000;                                                      //外部引用大于该面积的块进行分解
        /// <summary>
        /// Also sets the width of frames drawn by ButtonDrawRectangle_Click (150 / 100 × 35 = 52.5)
        /// and the scale of newly inserted index blocks (1.5 at 150).
        /// </summary>
        static double scalePlane = 150;                                                     //剖立面圈索引比例
        static double lineWidth = 0.5;                                                      //剖立面绘制多段线宽度
        static double fillet = 150;                                                         //剖立面绘制多段线圆角
        /// <summary>
        /// DrawDote lengthens dashed lines by twice this value; the name index is placed this far
        /// plus 800 below the content; the vertical step between new results adds four times it;
        /// buttonSendFrame uses it as the sheet margin.
        /// </summary>
        static double extDote = 1500;                                                       //剖立面绘制虚线延伸范围
        static double extBreakLine = 200;                                                   //折断线超出截取内容范围
        static double dimFind = 1000;                                                       //获取区域内标注
        /// <summary>
        /// The combined dimension row is placed at thirdDimDist and the dashed-line row at
        /// thirdDimDist + secondDimDist, 500 and 900 with the defaults.
        /// </summary>
        static double thirdDimDist = 500;                                                   //第三标注距离
        static double secondDimDist = 400;                                                  //第二标注距离
        static double firstDimDist = 400;                                                   //第一标注距离
        /// <summary>
        /// TrimCurve treats a kept Line as an axis line when its linetype equals this name or it
        /// lies on CommonArgs.layerDote.
        /// </summary>
        static string doteLineType = "DOTE";                                                //虚线线型
        /// <summary>
        /// GetAxisContent reads attribute "A" from block references carrying this name to obtain
        /// axis labels.
        /// </summary>
        static string axisBlockName = DoorArgs.blockAxis;                           //轴号块名
        /// <summary>
        /// GetObjectId drops objects on these layers, and on CommonArgs.layerLead, before copying;
        /// the settings dialog edits the list as comma-separated text.
        /// </summary>
        static List<string> deleteLayer = new List<string>() { "PUB_DIM" };                 //不复制的图层内容
        static List<string> dimLayer = DoorArgs.layerWalls.ToList();                       //需要进行标注的图层内容
        /// <summary>
        /// Dimensions built for the current frame; cleared per frame, filled by DimObjectExt and
        /// then added to the drawing after Distinct.
        /// </summary>
        static List<RotatedDimension> dims = new List<RotatedDimension>();                  //标注集合
        /// <summary>
        /// Keys have the form "short name_title"; buttonSet_Click and SetLeadInfo split on '_' and
        /// read parts 0 and 1, so every key needs an underscore. Values are room names matched
        /// against text found in a frame when DrawingTitle picks a key.
        /// </summary>
        static Dictionary<string, List<string>> dicRoomName = new Dictionary<string, List<string>>() { { "A_主要出入口", new List<string>() { "简易洗消间" } }, { "B_次要出入口", new List<string>() { "密闭通道" } } };                     //图名集合
        /// <summary>
        /// Drives the MTEXT line height (3.5 × 50 = 175), the door text adjustment, the dimension
        /// style, the "1:50" title scale and the A1 sheet scale in buttonSendFrame.
        /// </summary>
        static double interceptScale = 50;                                                  //截图比例
        #endregion
        #region 注册表
        /// <summary>
        /// Opened or created when the type is first used; ReadIni and WriteIni keep plain settings
        /// here and room names in the RoomName subkey, one registry value per dictionary key.
        /// </summary>
        static Microsoft.Win32.RegistryKey keyInterceptPara = Authen.ServerArgs.keyUser.CreateSubKey("InterceptPara");
        static Microsoft.Win32.RegistryKey keyRoomName = keyInterceptPara.CreateSubKey("RoomName");
        #endregion
        /// <summary>
        /// Text strings gathered by SetTextScale for the current frame; DrawingTitle compares them
        /// with dicRoomName to choose the drawing name.
        /// </summary>
        private static List<string> roomNames = new List<string>();
        /// <summary>
        /// Ids that form the current frame's group: enclosed copies, break lines, trimmed pieces,
        /// axis bubbles, rescaled text, dimensions and title blocks. Several helpers append to it,
        /// and ButtonReadRectangle_Click removes ObjectId.Null before passing it to
        /// GroupTools.SetGroup.
        /// </summary>
        private static List<ObjectId> ids = new List<ObjectId>();

        /// <summary>
        /// 按钮点击后绘制截取框
        /// </summary>
        private void ButtonDrawRectangle_Click(object sender, EventArgs e)
        {
            // Hiding the dialog hands input to the drawing editor; both buttons that call this
            // handler carry DialogResult.OK, so the dialog ends once the handler returns.
            Hide();
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;

            // The frame gets the DASH linetype below, so it is loaded from zwcadiso.lin if
            // missing; AddLineType swallows a load failure.
            AddLineType(db, "DASH");
            ObjectId id = ObjectId.Null;
            // Keeps drawing frames until the user cancels the point prompt or a split leaves id
            // null; each pass commits its own transaction, so frames already drawn survive a later
            // failure.
            do
            {
                #region 绘制截取框
                if (!CommonTools.GetStartPt(ed, out Point3d minPt, out Point3d maxPt))
                {
                    break;
                }
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    Polyline pl = new Polyline();
                    CommonTools.CreateRectangle(pl, minPt, maxPt, fillet);
                    pl.Layer = CommonArgs.layerLead;
                    pl.Linetype = "DASH";
                    pl.ConstantWidth = scalePlane / 100 * 35;

                    id = Tools.AddToCurrentSpace(db, pl);
                    // Split mode: every closed lead-layer polyline crossing the new rectangle is
                    // passed with it to VerSionDifference.JoinPl, and the rectangle itself is
                    // erased afterwards, leaving only what JoinPl produced.
                    if (sender as Button == buttonSlipRec)
                    {
                        PromptSelectionResult dxfObjects = ed.SelectCrossingWindow(minPt, maxPt);
                        if (dxfObjects.Status == PromptStatus.OK)
                        {
                            List<Polyline> listPl = dxfObjects.Value
                                                        .GetObjectIds()
                                                            .Where(d => d.ObjectClass.DxfName.EndsWith("POLYLINE"))
                                                            .Select(d => d.GetObject(OpenMode.ForRead) as Polyline)
                                                            .Where(d => d != null && d.Layer == CommonArgs.layerLead && d.Closed)
                                                            .ToList();
                            if (listPl.Count != 0)
                            {
                                try
                                {
                                    foreach (Polyline item in listPl)
                                    {
                                        // id keeps only the last JoinPl result; a null result ends
                                        // the outer loop after this pass.
                                        id = VerSionDifference.JoinPl(db, pl, item);
                                    }
                                    pl.Erase();
                                }
                                catch (Exception ex)
                                {
                                    // On failure the rectangle is highlighted and the transaction
                                    // committed so it stays in the drawing, then the loop ends.
                                    MessageBox.Show("截取框打断出错！错误 ：" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    CommonTools.ShowEntitys(db, pl);
                                    trans.Commit();
                                    break;
                                }
                            }
                        }
                    }
                    trans.Commit();
                }
                #endregion
            } while (id != ObjectId.Null);
        }

        /// <summary>
        /// 按钮点击后输入完成进行截取操作
        /// </summary>
        private void ButtonReadRectangle_Click(object sender, EventArgs e)
        {
            // Runs the whole extraction for every selected frame; stage errors are collected in
            // log and their source frames in listError instead of being thrown to the caller.
            Hide();
            List<string> log = new List<string>();
            List<Entity> listError = new List<Entity>();
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;
            #region 获取截取框
            List<Polyline> listPl = new List<Polyline>();
            PromptSelectionOptions pso = new PromptSelectionOptions();
            pso.MessageForAdding = "\n请选择截取的多线段";
            PromptSelectionResult dxfObjects = ed.GetSelection(pso);
            if (dxfObjects.Status != PromptStatus.OK)
                return;
            #endregion
            #region 获取剖面框数据并排序
            // Used only to open the selected polylines; nothing is written. Frames are ordered by
            // GetMidPt Y descending, then X ascending, which fixes both processing order and the
            // downward stacking of new results.
            using (db.TransactionManager.StartTransaction())
            {
                listPl = dxfObjects.Value
                            .GetObjectIds()
                                .Where(d => d.ObjectClass.DxfName.EndsWith("POLYLINE"))
                                .Select(d => d.GetObject(OpenMode.ForRead) as Polyline)
                                .Where(d => d != null && d.Layer == CommonArgs.layerLead && d.Closed)
                                .OrderByDescending(d => CommonTools.GetMidPt(d).Y)
                                .ThenBy(d => CommonTools.GetMidPt(d).X)
                                .ToList();
                #endregion
            }
            if (listPl.Count == 0)
                return;
            #region 初始化参数
            // Cleared once per run so blocks exploded for one frame stay excluded from selections
            // made for later frames of the same run.
            dicBackDrawing.Clear();                                                                          //记录原图范围块信息
            DateTime dtStart = DateTime.Now;                                                                            //记录开始时间
            int sucNum = 0;                                                                                             //记录截图成功数量
            Point2d insertOri = Point2d.Origin;                                                                  //记录图纸插入点
            bool BlIsHaveInsertP = false;                                                                                //记录是否输入插入点
            double distY = 0;                                                                                           //记录图纸插入Y值变化距离
            // Minimum height used when computing the vertical step between stacked results.
            double interceptPlaneLength = 5000;                                                              //记录截图图纸长度默认5000
            Dictionary<string, List<ObjectId>> dicWindowBlock = new Dictionary<string, List<ObjectId>>();                  //前期图框集合
            Dictionary<string, List<ObjectId>> dicTitle = new Dictionary<string, List<ObjectId>>();                       //剖立面图名集合
            List<ObjectId> needMoveId = new List<ObjectId>();
            // One dimension style for interceptScale is created per run and shared by every frame.
            ObjectId dimStyleId = CommonTools.AddDimStyle(db, interceptScale);
            #endregion
            #region 移除截取框
            try
            {
                // XCLIPFRAME 0 keeps the clip boundaries that InterceptDrawing applies from being
                // displayed.
                if (!Application.GetSystemVariable("XCLIPFRAME").ToString().Equals("0"))
                {
                    Application.SetSystemVariable("XCLIPFRAME", 0);
                }
                try
                {
                    #region 获取图名索引信息
                    // Collects lead blocks whose "形式" property is "带圈索引", keyed by the XData
                    // DrawingTitle writes under CvTools.xData_IP (the source frame's handle), so
                    // rerunning a frame reuses its earlier index symbol; a failure just leaves the
                    // dictionary empty.
                    using (db.TransactionManager.StartTransaction())
                    {
                        //获取已绘制的图名集合
                        dicWindowBlock = LinqToCAD.GetEntsInCurrentSpace<BlockReference>(db, OpenMode.ForRead, true, false)
                                            .Where(d => d.GetBlockName() == CvTools.bn_Lead)
                                            .Where(d => d.ObjectId.GetDynBlockValue("形式") == "带圈索引")
                                            .GroupBy(d => d.ObjectId.GetXDataValue(CvTools.xData_IP))
                                            .ToDictionary(d => d.Key, d => d.Select(l => l.ObjectId).ToList());
                        #endregion
                    }
                }
                catch { }
            }
            catch (Exception ex)
            {
                log.Add("\n获取截取框过程中出错。错误：" + ex.Message);
            }
            #endregion
            // Refreshes CvTools' file lists before the helpers import break, axis, lead and title
            // blocks through DownloadFileAndImportBlock.
            CvTools.GetCVFiles();
            #region 循环截图开始
            // Each frame passes through parameter setup, break lines and copying, preprocessing,
            // trimming, titles and dimensions, then grouping. A caught failure records the frame
            // and breaks out of the loop, so later frames are skipped; in the later stages the
            // open transaction is disposed uncommitted, discarding that frame's changes.
            for (int i = 0; i < listPl.Count; i++)
            {
                Polyline pl_Source = listPl[i];
                // The source frame's handle names the result group and is the XData value that
                // links index blocks and A1 sheets back to this frame.
                string handleStr = pl_Source.Handle.ToString();
                Point2d insertPt;
                Point2d plMinPt;
                Vector2d offsetVer;
                List<ObjectId> borderIds;
                List<ObjectId> ids_Copy;
                List<ObjectId> windowIds;
                #region 初始化截取框坐标及图片插入坐标
                try
                {
                    #region 获取前期插入图框左下角坐标
                    using (Transaction trans = db.TransactionManager.StartTransaction())
                    {
                        // A group named after the handle means the frame was processed before; the
                        // lower-left of its extents becomes the insertion point, so a rerun lands
                        // where the earlier result lies.
                        Group group = GroupTools.GetGroupFromName(db, handleStr);
                        if (group != null && CvTools.GetExtPts(group, out Extents3d exts, false, false))
                        {
                            insertPt = exts.MinPoint.ConvertTo2d();
                        }
                        else
                        {
                            // New results stack downward: the first asks for a point, each later
                            // one moves it down by distY, taken from the current frame's height.
                            // E.g. a frame 3000 tall gives max(3000, 5000) = 5000 and distY = 5000
                            // + 4 × 1500 = 11000 with defaults.
                            double maxY = Math.Max(pl_Source.GeometricExtents.MaxPoint.Y - pl_Source.GeometricExtents.MinPoint.Y, interceptPlaneLength);
                            distY = maxY + extDote * 4;
                            if (!BlIsHaveInsertP)
                            {
                                PromptPointResult pResult = ed.GetPoint("\n选择截面图插入点");
                                // Cancelling skips this frame; the next frame without a group
                                // prompts again because BlIsHaveInsertP is still false.
                                if (pResult.Status != PromptStatus.OK) continue;
                                insertOri = pResult.Value.ConvertTo2d();
                                BlIsHaveInsertP = true;
                            }
                            else
                            {
                                insertOri -= new Vector2d(0, distY);
                            }
                            insertPt = insertOri;
                        }
                        trans.Commit();
                        #endregion
                    }
                    // Per-frame static state is reset only after the insertion point is settled
                    // and before any helper starts filling it.
                    roomNames.Clear();
                    dicDimLineObject.Clear();
                    dicDimDote.Clear();
                    dims.Clear();
                    ids.Clear();
                    #region 剖立面基点视口插入点位置
                    Extents3d plExt = pl_Source.GeometricExtents;                                                               //获取截取框的范围
                    plMinPt = new Point2d(plExt.MinPoint.X, plExt.MinPoint.Y);
                    // offsetVer carries the frame's lower-left corner onto insertPt; every copied
                    // entity and every frame segment moves by this same vector.
                    offsetVer = insertPt - plMinPt;                                                          //获取剖立面截取内容移动量
                    #endregion
                    #region 截取框中线段信息
                    lines = CommonTools.GetPlInfo(pl_Source);                                                                     //获取多段线中所有线段
                    // Distinct segment start points in the source position form the selection
                    // polygon for GetObjectId; they are taken before lines is shifted.
                    Point3dCollection pts3d = new Point3dCollection(lines.Select(d => d.StartPoint.ConvertTo3d()).Distinct().ToArray());      //线段端点转3D
                    // From here lines holds destination coordinates, which DrawBreakLine,
                    // Pretreatment, InterceptDrawing and DrawingTitle rely on.
                    lines = lines.Select(d => new LineSegment2d(d.StartPoint + offsetVer, d.EndPoint + offsetVer)).ToList();       //获取截取框及所有线段进行同步移动
                    #endregion
                    #region 获取图索引图名及截图草图CAD
                    // ids_Copy is everything crossing the frame, windowIds what lies wholly
                    // inside, borderIds what crosses the edge; the frame is added so it is copied
                    // too and InterceptDrawing can trim against the copy.
                    ids_Copy = GetObjectId(db, pts3d, out windowIds, out borderIds);                                      //获取截取框框选的图形进行截取操作
                    ids_Copy.Add(pl_Source.ObjectId);
                    #endregion
                }
                catch (System.Exception ex)
                {
                    log.Add("该截取框参数获取失败！错误 ：" + ex.Message);
                    listError.Add(pl_Source);
                    // A failure while collecting parameters also ends the loop; the source frame
                    // is kept for highlighting.
                    break;
                }
                #endregion
                #region 截图前的预处理
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    // Break lines go along the shifted segments; a failure is only logged and the
                    // frame continues.
                    if (!DrawBreakLine(db))                                                                         //绘制折断线
                    {
                        log.Add("折断线绘制失败！");
                    }

                    // Copies all collected entities by offsetVer; dicCopyIds maps each original id
                    // to its copy and is the only link later stages have between them.
                    Dictionary<ObjectId, ObjectId> dicCopyIds = EntTools.Copy(db, plMinPt.ConvertTo3d(), (plMinPt + offsetVer).ConvertTo3d(), ids_Copy.ToArray());
                    // Copies of wholly enclosed entities join the group directly; border copies
                    // are kept, trimmed or dropped later by InterceptDrawing.
                    windowIds.Where(d => dicCopyIds.ContainsKey(d)).ToList().ForEach(d => ids.Add(dicCopyIds[d]));
                    #region 预处理
                    try
                    {
                        // needMoveId accumulates TCH copies across all frames of the run and is
                        // handed to FinalTreatment at the end.
                        Pretreatment(db, dicCopyIds, ref needMoveId);
                    }
                    catch (System.Exception ex)
                    {
                        log.Add("该截取框预处理出错！错误 ：" + ex.Message);
                        listError.Add(pl_Source);
                        break;
                    }
                    #endregion
                    #region 阶段截图草图
                    try
                    {
                        // Runs after Pretreatment has handled text and dimension data, and works
                        // only on copies of border entities and the copied frame.
                        InterceptDrawing(db, dicCopyIds, pl_Source, borderIds);
                    }
                    catch (System.Exception ex)
                    {
                        log.Add("该截取框截取图形出错！错误 ：" + ex.Message);
                        listError.Add(pl_Source);
                        break;
                    }
                    #endregion
                    #region 绘制图名及添加标注
                    try
                    {
                        //绘制图索引
                        DrawingTitle(db, pl_Source, dicWindowBlock, ref dicTitle);
                        // Dashed-line entries are merged into dicDimLineObject, appending to lists
                        // already present for a segment, so the first DimObjectExt call covers
                        // both sources while the second dimensions dashed lines alone on the outer
                        // row.
                        foreach (var item in dicDimDote)
                        {
                            if (!dicDimLineObject.ContainsKey(item.Key))
                                dicDimLineObject.Add(item.Key, item.Value);
                            else
                                item.Value.ForEach(d =>
                                {
                                    dicDimLineObject[item.Key].Add(d);
                                });
                        }
                        //设置标注图层
                        CommonTools.AddAndSetLayer(db, CommonArgs.layerDIM, "", 7);
                        //添加标注
                        CommonTools.DimObjectExt(dicDimLineObject, thirdDimDist, ref dims, dimStyleId);
                        // Outer row at thirdDimDist + secondDimDist, 900 with defaults, beyond the
                        // first row at 500.
                        CommonTools.DimObjectExt(dicDimDote, thirdDimDist + secondDimDist, ref dims, dimStyleId);
                        // Distinct drops repeated entries in dims before each dimension is added
                        // to the current space and to the group.
                        dims.Distinct().ToList().ForEach(d =>
                        {
                            ids.Add(Tools.AddToCurrentSpace(db, d));
                        });
                    }
                    catch (System.Exception ex)
                    {
                        log.Add("该截取框绘制图名或标注出错！错误 ：" + ex.Message);
                        listError.Add(pl_Source);
                        break;
                    }
                    #endregion
                    #region 组操作
                    // Null ids are removed before the group, named by the frame handle and
                    // described by CvTools.groupDesc_IP, is set.
                    ids = ids.Where(d => d != ObjectId.Null).ToList();
                    GroupTools.SetGroup(db, handleStr, CvTools.groupDesc_IP, ids.ToArray());
                    #endregion
                    #endregion
                    trans.Commit();
                    #region 计数
                    // Counts frames that reached their commit.
                    sucNum++;
                    #endregion
                }
            }
            #endregion
            #region 后期标注图名处理
            // Runs even after the loop broke early, so numbering and cleanup apply to whatever
            // frames finished.
            FinalTreatment(db, dicTitle, needMoveId);
            #endregion
            #region 输出记录
            #region 输出错误记录
            string info = string.Empty;
            if (openPrompt)
            {
                // E.g. 125 s for 4 frames gives "2 分钟 5 秒" and Convert.ToInt32(125 / 4 = 31.25) =
                // 31 s per frame.
                var ts = DateTime.Now - dtStart;
                double m = Math.Floor(ts.TotalMinutes);
                double s = Math.Floor(ts.TotalSeconds % 60);
                double ss = Math.Floor(ts.TotalSeconds);
                info += $"本次绘制成功 {sucNum} 个剖立面，耗时 {m} 分钟 {s} 秒。";
                if (sucNum > 0)
                {
                    info += $"平均 {System.Convert.ToInt32(ss / sucNum)} 秒/个。";
                }
            }
            // The failure count is listPl.Count − sucNum, which includes frames skipped at the
            // point prompt and frames never reached after a break; it is shown only when log has
            // entries.
            if (log.Count > 0)
                info += $"\n\n失败 {listPl.Count - sucNum} 个\n{string.Join("\n", log.ToArray())}";
            if (listError.Count > 0)
            {
                // Highlights the source frames whose processing failed.
                CommonTools.ShowEntitys(db, listError.ToArray());
            }
            if (info != string.Empty)
                MessageBox.Show(info, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            #endregion
            #endregion
        }

        /// <summary>
        /// 参数设置
        /// </summary>
        private void buttonSet_Click(object sender, EventArgs e)
        {
            // Edits every setting except lineWidth and firstDimDist through SetInterceptPara;
            // changes apply only after OK and are then saved by WriteIni.
            SetInterceptPara sipUI = new SetInterceptPara();
            #region 初始化界面内容
            sipUI.numericUpDownBaseArea.Value = Convert.ToDecimal(baseArea);
            sipUI.checkBoxOpenPrompt.Checked = openPrompt;
            sipUI.numericUpDownScale.Value = Convert.ToDecimal(scalePlane);
            sipUI.numericUpDownExtDote.Value = Convert.ToDecimal(extDote);
            sipUI.numericUpDownExtBreakLine.Value = Convert.ToDecimal(extBreakLine);
            sipUI.numericUpDownDimFind.Value = Convert.ToDecimal(dimFind);
            sipUI.numericUpDownFillet.Value = Convert.ToDecimal(fillet);
            sipUI.numericUpDownSecondDimDis.Value = Convert.ToDecimal(secondDimDist);
            sipUI.numericUpDownThirdDimDis.Value = Convert.ToDecimal(thirdDimDist);
            sipUI.textBoxDoteLineType.Text = doteLineType;
            sipUI.textBoxAxisBlockName.Text = axisBlockName;
            sipUI.textBoxDeleteLayer.Text = string.Join(",", deleteLayer.ToArray());
            sipUI.textBoxDimLayer.Text = string.Join(",", dimLayer.ToArray());
            // Each room-name entry becomes a grid row: the key part before '_' fills ShotName, the
            // part after fills Title, and the names are joined with commas.
            foreach (var item in dicRoomName)
            {
                int row_Index = sipUI.dgvTitle.Rows.Add(new DataGridViewRow());
                DataGridViewRow row = sipUI.dgvTitle.Rows[row_Index];
                row.Cells[sipUI.ShotName.Name].Value = item.Key.Split('_')[0];
                row.Cells[sipUI.Title.Name].Value = item.Key.Split('_')[1];
                row.Cells[sipUI.RoomName.Name].Value = string.Join(",", item.Value.ToArray());
            }
            #endregion
            #region 更改界面参数
            if (sipUI.ShowDialog() == DialogResult.OK)
            {
                baseArea = (double)sipUI.numericUpDownBaseArea.Value;
                openPrompt = sipUI.checkBoxOpenPrompt.Checked;
                scalePlane = (double)sipUI.numericUpDownScale.Value;
                extDote = (double)sipUI.numericUpDownExtDote.Value;
                extBreakLine = (double)sipUI.numericUpDownExtBreakLine.Value;
                dimFind = (double)sipUI.numericUpDownDimFind.Value;
                fillet = (double)sipUI.numericUpDownFillet.Value;
                secondDimDist = (double)sipUI.numericUpDownSecondDimDis.Value;
                thirdDimDist = (double)sipUI.numericUpDownThirdDimDis.Value;
                doteLineType = sipUI.textBoxDoteLineType.Text;
                axisBlockName = sipUI.textBoxAxisBlockName.Text;
                // Leading and trailing commas are trimmed before splitting; e.g.
                // ",PUB_DIM,A_WALL," becomes ["PUB_DIM", "A_WALL"], while empty text yields a list
                // holding one empty string.
                deleteLayer = sipUI.textBoxDeleteLayer.Text.Trim(',').Split(',').ToList();
                dimLayer = sipUI.textBoxDimLayer.Text.Trim(',').Split(',').ToList();
                #region 图名集合
                // The dictionary is rebuilt from the grid rows; two rows producing the same
                // "ShotName_Title" key make Add throw.
                dicRoomName.Clear();
                foreach (DataGridViewRow item in sipUI.dgvTitle.Rows)
                {
                    dicRoomName.Add($"{item.Cells[sipUI.ShotName.Name].Value}_{item.Cells[sipUI.Title.Name].Value}",
                        item.Cells[sipUI.RoomName.Name].Value.ToString().Trim(',').Split(',').ToList());
                }
                #endregion
                WriteIni();
            }
            #endregion
        }

        /// <summary>
        /// 读取注册表
        /// </summary>
        private static void ReadIni()
        {
            // Each read passes the field's current value as the fallback, so a value absent from
            // the registry keeps the compiled default.
            baseArea = Authen.ServerArgs.GetRegValue(keyInterceptPara, "baseArea", baseArea);
            openPrompt = Authen.ServerArgs.GetRegValue(keyInterceptPara, "openPrompt", openPrompt);
            scalePlane = Authen.ServerArgs.GetRegValue(keyInterceptPara, "scalePlane", scalePlane);
            lineWidth = Authen.ServerArgs.GetRegValue(keyInterceptPara, "lineWidth", lineWidth);
            fillet = Authen.ServerArgs.GetRegValue(keyInterceptPara, "fillet", fillet);
            extDote = Authen.ServerArgs.GetRegValue(keyInterceptPara, "extDote", extDote);
            extBreakLine = Authen.ServerArgs.GetRegValue(keyInterceptPara, "extBreakLine", extBreakLine);
            dimFind = Authen.ServerArgs.GetRegValue(keyInterceptPara, "dimFind", dimFind);
            thirdDimDist = Authen.ServerArgs.GetRegValue(keyInterceptPara, "thirdDimDist", thirdDimDist);
            secondDimDist = Authen.ServerArgs.GetRegValue(keyInterceptPara, "secondDimDist", secondDimDist);
            firstDimDist = Authen.ServerArgs.GetRegValue(keyInterceptPara, "firstDimDist", firstDimDist);
            doteLineType = Authen.ServerArgs.GetRegValue(keyInterceptPara, "doteLineType", doteLineType);
            axisBlockName = Authen.ServerArgs.GetRegValue(keyInterceptPara, "axisBlockName", axisBlockName);
            deleteLayer = Authen.ServerArgs.GetListRegValue(keyInterceptPara, "deleteLayer", deleteLayer);
            dimLayer = Authen.ServerArgs.GetListRegValue(keyInterceptPara, "dimLayer", dimLayer);
            #region 图名集合
            // Room names are replaced only when the RoomName subkey holds at least one value with
            // a non-empty list; otherwise the built-in two-entry dictionary stays.
            if (keyRoomName.GetValueNames().Count() == 0) return;
            Dictionary<string, List<string>> dicTemp = new Dictionary<string, List<string>>();
            foreach (string name in keyRoomName.GetValueNames())
            {
                List<string> listRN = Authen.ServerArgs.GetListRegValue(keyRoomName, name, new List<string>());
                if (listRN.Count > 0)
                    dicTemp.Add(name, listRN);
            }
            if (dicTemp.Count == 0) return;
            dicRoomName = dicTemp;
            #endregion
        }

        /// <summary>
        /// 写入注册表
        /// </summary>
        private static void WriteIni()
        {
            Authen.ServerArgs.SetRegValue(keyInterceptPara, "baseArea", baseArea);
            Authen.ServerArgs.SetRegValue(keyInterceptPara, "openPrompt", openPrompt);
            Authen.ServerArgs.SetRegValue(keyInterceptPara, "scalePlane", scalePlane);
            Authen.ServerArgs.SetRegValue(keyInterceptPara, "lineWidth", lineWidth);
            Authen.ServerArgs.SetRegValue(keyInterceptPara, "fillet", fillet);
            Authen.ServerArgs.SetRegValue(keyInterceptPara, "extDote", extDote);
            Authen.ServerArgs.SetRegValue(keyInterceptPara, "extBreakLine", extBreakLine);
            Authen.ServerArgs.SetRegValue(keyInterceptPara, "dimFind", dimFind);
            Authen.ServerArgs.SetRegValue(keyInterceptPara, "firstDimDist", firstDimDist);
            Authen.ServerArgs.SetRegValue(keyInterceptPara, "thirdDimDist", thirdDimDist);
            Authen.ServerArgs.SetRegValue(keyInterceptPara, "secondDimDist", secondDimDist);
            Authen.ServerArgs.SetRegValue(keyInterceptPara, "doteLineType", doteLineType);
            Authen.ServerArgs.SetRegValue(keyInterceptPara, "axisBlockName", axisBlockName);
            Authen.ServerArgs.SetListRegValue<string>(keyInterceptPara, "deleteLayer", deleteLayer);
            Authen.ServerArgs.SetListRegValue<string>(keyInterceptPara, "dimLayer", dimLayer);
            // Registry values whose names are no longer dictionary keys are deleted first, so rows
            // removed in the grid do not return on the next ReadIni.
            foreach (string name in keyRoomName.GetValueNames())
            {
                if (!dicRoomName.ContainsKey(name))
                    keyRoomName.DeleteValue(name, false);
            }
            foreach (KeyValuePair<string, List<string>> item in dicRoomName)
            {
                Authen.ServerArgs.SetListRegValue<string>(keyRoomName, item.Key, item.Value);
            }
        }

        /// <summary>
        /// 获取外部引用大于指定面积块后进行打散并返回是否打散
        /// </summary>
        /// <param name="db">当前数据库</param>
        /// <param name="borderIds">不允许打散的块集合</param>
        /// <returns>true:打散     false:不打散</returns>
        private static bool GetBlockBackDrawing(Database db, List<ObjectId> borderIds)
        {
            bool blIsTrue = false;
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                // Only block references among the border ids count, and only those without bounds
                // or whose extents pass IsBackBlock; the result is true when at least one was
                // exploded, which makes GetObjectId select again.
                List<BlockReference> listbr = borderIds.Where(d => d.ObjectClass.DxfName == "INSERT")
                                                            .Select(d => (BlockReference)d.GetObject(OpenMode.ForRead))
                                                            .Where(d => !d.Bounds.HasValue || IsBackBlock(d))
                                                            .ToList();
                if (listbr.Count > 0)
                {
                    foreach (BlockReference item in listbr)
                    {
                        ObjectId btrId = ((BlockTable)db.BlockTableId.GetObject(OpenMode.ForRead))[item.GetBlockName()];
                        BlockTableRecord btr = btrId.GetObject(OpenMode.ForRead) as BlockTableRecord;
                        // Explodable is switched on for the duration of ExplodeBackDrawing and
                        // restored afterwards, leaving the definition's flag as it was.
                        bool blIsExplodable = btr.Explodable;
                        if (!btr.Explodable)
                        {
                            btr.UpgradeOpen();
                            btr.Explodable = true;
                            btr.DowngradeOpen();
                        }
                        blIsTrue |= ExplodeBackDrawing(db, item);
                        if (!blIsExplodable)
                        {
                            btr.UpgradeOpen();
                            btr.Explodable = blIsExplodable;
                            btr.DowngradeOpen();
                        }
                    }
                }
                trans.Commit();
            }
            return blIsTrue;
        }

        /// <summary>
        /// 判断块面积是否大于指定面积 大于：true，  小于：false
        /// </summary>
        private static bool IsBackBlock(BlockReference b)
        {
            // Extents area divided by 1,000,000; e.g. 40000 × 30000 gives 1200 ≥ 1000 (default
            // baseArea), so the block counts as a background drawing.
            return ((b.GeometricExtents.MaxPoint.X - b.GeometricExtents.MinPoint.X) * (b.GeometricExtents.MaxPoint.Y - b.GeometricExtents.MinPoint.Y) / 1000000) >= baseArea;
        }

        /// <summary>
        /// 对外部参照图形进行打散
        /// </summary>
        private static bool ExplodeBackDrawing(Database db, BlockReference b)
        {
            bool blReturn = false;
            List<ObjectId> liEntIds = new List<ObjectId>();
            try
            {
                // A block already recorded returns false at once, so repeated GetObjectId passes
                // never copy it twice.
                if (dicBackDrawing.ContainsKey(b.ObjectId)) return blReturn;
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    #region 获取所有实体ID
                    ObjectId btrId = b.BlockTableRecord;
                    BlockTableRecord btr = btrId.GetObject(OpenMode.ForRead) as BlockTableRecord;
                    List<ObjectId> ents = new List<ObjectId>();
                    foreach (ObjectId entId in btr)
                    {
                        ents.Add(entId);
                    }
                    #endregion
                    // Each entity of the definition is copied with a displacement from the origin
                    // to the reference's insertion point, then rotated about that point and scaled
                    // by the X scale factor only; other transform parts are not applied.
                    foreach (ObjectId newId in EntTools.Copy(db, Point3d.Origin, b.Position, ents.ToArray()).Values)
                    {
                        #region 打散后旋转缩放颜色属性
                        Entity ent = newId.GetObject(OpenMode.ForWrite) as Entity;
                        if (b.Rotation != 0)
                        {
                            ent.Rotate(b.Position, b.Rotation);
                        }
                        if (b.ScaleFactors.X != 1)
                        {
                            ent.Scale(b.Position, b.ScaleFactors.X);
                        }
                        #endregion
                        #region 实体信息修改
                        if (ent != null)
                        {
                            #region 处理背图层特殊情况
                            // Layer names containing '|' keep the part after the first '|',
                            // trimmed; an empty remainder becomes layer "0", and a missing layer
                            // is created with color 7 before assignment.
                            if (ent.Layer.Contains("|"))
                            {
                                string layername = ent.Layer.Split('|')[1].Trim();
                                if (layername == string.Empty)
                                {
                                    layername = "0";
                                }
                                List<string> layerNames = LayerTools.GetAllLayerNames(db).ToList();
                                if (!layerNames.Contains(layername))
                                {
                                    CommonTools.AddAndSetLayer(db, layername, "", 7);
                                }
                                ent.Layer = layername;
                            }
                            #endregion
                            #region 处理背图线型特殊情况
                            // Linetypes containing '|' fall back to ByLayer; if that assignment
                            // fails the copied linetype stays.
                            if (ent.Linetype.Contains("|"))
                            {
                                try
                                {
                                    ent.Linetype = "ByLayer";
                                }
                                catch { }
                            }
                            #endregion
                            #region 添加需要删除对象
                            try
                            {
                                liEntIds.Add(newId);
                            }
                            catch{ }
                            #endregion
                        }
                        ent.DowngradeOpen();
                        #endregion
                    }
                    // Copies are recorded under the reference's id; GetObjectId then leaves that
                    // reference out of later selections, and FinalTreatment erases the copies.
                    if (liEntIds.Count > 0)
                    {
                        dicBackDrawing.Add(b.ObjectId, liEntIds);
                        blReturn = true;
                    }
                    trans.Commit();
                }
            }
            catch { }
            // Any exception inside discards the transaction and yields false, so the caller treats
            // the block as not exploded.
            return blReturn;
        }

        /// <summary>
        /// 绘制截取草图
        /// </summary>
        private static void InterceptDrawing(Database db,Dictionary<ObjectId,ObjectId> dicCopyIds, Polyline pl, List<ObjectId> borderIds)
        {
            // Frame vertices in destination coordinates, matching the copies being processed.
            List<Point2d> pts = lines.Select(d => d.StartPoint).ToList();
            // Copy of the frame: trimming is measured against it, and it is queued for erasure so
            // only trimmed content remains.
            Polyline pl_cadImage = (Polyline)dicCopyIds[pl.ObjectId].GetObject(OpenMode.ForRead);
            List<ObjectId> endIds = new List<ObjectId> { pl_cadImage.ObjectId };
            foreach (var id in borderIds)
            {
                ObjectId copyId = dicCopyIds[id];
                // Every border copy joins the group first; block copies found outside the frame
                // are taken out again below.
                ids.Add(copyId);
                Entity ent = (Entity)copyId.GetObject(OpenMode.ForRead);
                if (ent is BlockReference)
                {
                    BlockReference block = ent as BlockReference;
                    Point3dCollection pts3d = new Point3dCollection();
                    pts.ForEach(d => pts3d.Add(d.ConvertTo3d()));
                    Point2dCollection pts2d = new Point2dCollection();
                    // Clip points are transformed by the inverse BlockTransform because an xclip
                    // boundary is expressed in the block definition's coordinates.
                    pts.Select(d =>
                    {
                        var p3d = d.ConvertTo3d();
                        return p3d.TransformBy(block.BlockTransform.Inverse());
                    }).ToList().ForEach(d => pts2d.Add(d.ConvertTo2d()));
                    // When HasLocationPoint succeeds and neither returned point lies inside the
                    // frame outline, the block copy leaves the group and is queued for erasure
                    // instead of being clipped.
                    if (block.HasLocationPoint(out Point3d minp, out Point3d maxp) && !CommonTools.GetIsInside(minp, pts3d) && !CommonTools.GetIsInside(maxp, pts3d))
                    {
                        ids.Remove(copyId);
                        endIds.Add(copyId);
                        continue;
                    }
                    try
                    {
                        // A clipping failure is ignored and the copy stays unclipped in the group.
                        BlockTools.BlockreferenceXclip(db, block, pts2d);
                    }
                    catch { }
                }
                else if (copyId.ObjectClass.DxfName == "TCH_WALL")
                {
                    try
                    {
                        // Walls are shortened in place, so the copy stays in the group and is not
                        // queued for erasure.
                        TrimWall(pl_cadImage, ent as Curve);
                        continue;
                    }
                    catch
                    {
                        throw;
                    }
                }
                else
                {
                    try
                    {
                        // Other border copies are queued for erasure; curves first add their
                        // pieces inside the frame through TrimCurve, while non-curve entities just
                        // disappear.
                        endIds.Add(copyId);

                        Curve c = ent as Curve;
                        if (c != null)
                        {
                            TrimCurve(db, dicCopyIds, pl_cadImage, c);
                        }
                    }
                    catch
                    {
                        throw;
                    }
                }
            }
            try
            {
                #region 删除多余实体，不需要进行剖面处理的实体，空图元，相交后保留在框内的图元
                // Erasure errors are swallowed so one failing id does not abort the frame.
                endIds.Distinct().Where(d => d != ObjectId.Null).ToList().ForEach(d => d.Erase());
                #endregion
            }
            catch
            {

            }
        }

        /// <summary>
        /// 绘制折断线
        /// </summary>
        private static bool DrawBreakLine(Database db)
        {
            // Imports the break block first; without it no break lines are drawn and the caller
            // only logs the failure.
            if (!CommonTools.DownloadFileAndImportBlock(db, Authen.ServerArgs.cvtf, CvTools.dicCVFiles, CvTools.cvFiles, new string[] { CvTools.bn_Break }))
            {
                return false;
            }
            foreach (var b in lines)
            {
                // One break block per frame segment at its start point, scale 0.5, rotated by
                // b.Alx(); Height receives the segment length and Beyond receives extBreakLine. A
                // failed insert returns false, leaving break blocks already inserted in ids.
                ObjectId blId_New = BlockTools.InsertBlockReference(db.CurrentSpaceId, CommonTools.GetLayer(db, CvTools.bn_Break, CommonArgs.layerLabel), CvTools.bn_Break, b.StartPoint.ConvertTo3d(), new Scale3d(0.5), b.Alx());
                if (blId_New == ObjectId.Null)
                {
                    return false;
                }
                blId_New.SetDynBlockValue("Height", b.Length);
                blId_New.SetDynBlockValue("Beyond", extBreakLine);
                ids.Add(blId_New);
            }
            return true;
        }

        /// <summary>
        /// 预处理截取框框选的图元
        /// </summary>
        private static void Pretreatment(Database db, Dictionary<ObjectId, ObjectId> dicCopyIds, ref List<ObjectId> needMoveId)
        {
            // Walks the copies only. Test order matters: a DxfName ending in TEXT, TCH_TEXT
            // included, goes to SetTextScale before the TCH branch is tried.
            foreach (ObjectId id in dicCopyIds.Values)
            {
                Entity ent = id.GetObject(OpenMode.ForRead) as Entity;
                if (id.ObjectClass.DxfName.EndsWith("TEXT"))            //文字缩放
                {
                    SetTextScale(db, id, interceptScale);
                }
                else if (ent is BlockReference && DoorArgs.blockDWs.Contains((ent as BlockReference).GetBlockName()))         //对防火门模块进行处理
                {
                    BlockReference blRef = ent as BlockReference;
                    // RF door blocks and the remaining door and window blocks use different text
                    // adjusters; interceptScale is truncated to int for both.
                    if ((DoorArgs.blockRFDoors.Concat(DoorArgs.blockRFDoors_Two)).Contains(blRef.GetBlockName()))
                        DoorTools.AdjustRFDoorText(db, id, (int)interceptScale,true);                       //文字放大比例进行对齐
                    else
                        DoorTools.AdjustFHDoorText(db, id, (int)interceptScale,true);                       //文字放大比例进行对齐
                }
                else if (id.ObjectClass.DxfName.StartsWith("TCH"))      //对需要进行位移的图元组编号放入
                {
                    // Every TCH copy goes into needMoveId; only walls, openings and columns also
                    // feed dimension data.
                    needMoveId.Add(id);
                    //找范围内的标注
                    if (id.ObjectClass.DxfName == "TCH_WALL" || id.ObjectClass.DxfName == "TCH_OPENING" || id.ObjectClass.DxfName == "TCH_COLUMN")
                    {
                        CommonTools.GetDimAngleEntity(ent, lines, dimFind, dicDimLineObject);
                    }
                }
                else if (ent is Curve && dimLayer.Contains(ent.Layer))
                {
                    //找范围内的标注
                    CommonTools.GetDimAngleEntity(ent, lines, dimFind, dicDimLineObject);
                }
            }
        }

        /// <summary>
        /// 绘制虚线
        /// </summary>
        private static void DrawDote(Database db, Dictionary<ObjectId, ObjectId> ids, Curve curve, Line l)
        {
            #region 延长虚线绘制距离
            // Asks CurveScale, about l.Plm(), for l.Length + 2 × extDote, which is 3000 more at
            // the default.
            CurveScale(l, l.Plm(), l.Length + extDote * 2);
            #endregion
            #region 获取轴编号线
            // ids here is the copy map passed in, not the static group list: the entry whose value
            // is this copy yields the original line, whose surroundings in the drawing carry the
            // axis label.
            Line l_Source = (Line)(ids.FirstOrDefault(d => d.Value == curve.ObjectId).Key.GetObject(OpenMode.ForRead) as Line);
            if (l_Source == null) return;
            string axisContent = GetAxisContent(db, l_Source);
            #endregion
            #region 绘制轴编号
            // Without a label no bubbles are drawn and the extended dashed line stays bare.
            if (axisContent == string.Empty) return;
            Dictionary<string, string> atts = new Dictionary<string, string>() { { "A", axisContent } };
            InsertAxis(db, l, atts);
            #endregion
        }

        /// <summary>
        /// 绘制轴编号
        /// </summary>
        private static void InsertAxis(Database db, Line l, Dictionary<string, string> atts)
        {
            if (!CommonTools.DownloadFileAndImportBlock(db, Authen.ServerArgs.cvtf, CvTools.dicCVFiles, CvTools.cvFiles, new string[] { CvTools.bn_Axis }))
            {
                return;
            }
            // Plpd offsets by −200 at the start and +200 at the end; a bubble is inserted at the
            // start-side point and copied to the end-side point, and both join the group.
            double v = 200;
            Point3d pt_TOP = l.StartPoint.Plpd(l, -v);
            Point3d pt_END = l.EndPoint.Plpd(l, v);
            ObjectId blId = BlockTools.InsertBlockReference(db.CurrentSpaceId, CommonTools.GetLayer(db, CvTools.bn_Axis, CommonArgs.layerAxis), CvTools.bn_Axis, pt_TOP, new Scale3d(0.5), 0, atts);
            if (blId == ObjectId.Null)
                return;
            ids.Add(blId);
            var tt = EntTools.Copy(db, pt_TOP, pt_END, new ObjectId[] { blId });
            try
            {
                // A missing entry in the copy result is ignored, leaving a single bubble.
                ids.Add(tt[blId]);
            }
            catch { }
        }

        /// <summary>
        /// 获取轴编号内容
        /// </summary>
        /// <param name="l_Source">截取后遗留虚线</param>
        private static string GetAxisContent(Database db, Line l_Source)
        {
            string result = string.Empty;
            if (l_Source != null)
            {
                // Searches a crossing window stretched by the line's full Delta past each end;
                // e.g. a line from (0,0) to (0,6000) gives a window from y = −6000 to y = 12000
                // along x = 0.
                var dxfObjects = db.GetEditor().SelectCrossingWindow(l_Source.StartPoint - l_Source.Delta, l_Source.EndPoint + l_Source.Delta);
                if (dxfObjects.Status == PromptStatus.OK)
                {
                    List<Entity> ents = dxfObjects.Value.GetObjectIds()
                                                            .Where(d => d.ObjectClass.DxfName == "TCH_DRAWINGINDEX" || d.ObjectClass.DxfName == "INSERT" || d.ObjectClass.DxfName == "CIRCLE")
                                                            .Select(d => d.GetObject(OpenMode.ForRead) as Entity)
                                                            .ToList();
                    if (ents.Count() > 0)
                    {
                        foreach (Entity ent in ents)
                        {
                            ObjectId id = ent.ObjectId;
                            // Drawing-index entities are exploded and each piece is briefly added
                            // to the current space to read its DxfName; the first TEXT supplies
                            // the label, and every piece added is erased again.
                            if (id.ObjectClass.DxfName == "TCH_DRAWINGINDEX")
                            {
                                DBObjectCollection dbObjs = new DBObjectCollection();
                                ent.Explode(dbObjs);
                                if (dbObjs.Count == 0) continue;
                                foreach (DBObject dbObj in dbObjs)
                                {
                                    Entity tempEnt = dbObj as Entity;
                                    ObjectId tempId = Tools.AddToCurrentSpace(db, tempEnt);
                                    if (tempId.ObjectClass.DxfName == "TEXT")
                                    {
                                        result = (dbObj as DBText).TextString;
                                        tempId.Erase();
                                        break;
                                    }
                                    else
                                    {
                                        tempId.Erase();
                                    }
                                }
                            }
                            else if (id.ObjectClass.DxfName == "INSERT")
                            {
                                BlockReference bl = ent as BlockReference;
                                // Only block references with the configured axis block name count;
                                // their "A" attribute is the label.
                                if (bl.GetBlockName() == axisBlockName)
                                {
                                    result = (bl.ObjectId).GetAttributeInBlockReference("A");
                                }
                            }
                            else if (id.ObjectClass.DxfName == "CIRCLE")
                            {
                                // For circles, the first TEXT found in a crossing window over the
                                // circle's bounds supplies the label.
                                var tempExt = ent.Bounds.Value;
                                var tempDxfObjects = db.GetEditor().SelectCrossingWindow(tempExt.MinPoint, tempExt.MaxPoint);
                                if (tempDxfObjects.Status != PromptStatus.OK) continue;
                                List<ObjectId> tempId = tempDxfObjects.Value.GetObjectIds().Where(d => d.ObjectClass.DxfName == "TEXT").ToList();
                                foreach (ObjectId tid in tempId)
                                {
                                    result = (tid.GetObject(OpenMode.ForRead) as DBText).TextString;
                                    break;
                                }
                            }
                            // The first non-empty label ends the search, so selection order
                            // decides between several candidates.
                            if (result != string.Empty)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 加载线型
        /// </summary>
        private static void AddLineType(Database db, string name)
        {
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                LinetypeTable lt = (LinetypeTable)trans.GetObject(db.LinetypeTableId, OpenMode.ForRead);
                if (!lt.Has(name))
                {
                    try
                    {
                        // Loads from zwcadiso.lin only when the table lacks the name; a failed
                        // load is swallowed and the linetype stays missing.
                        db.LoadLineTypeFile(name, "zwcadiso.lin");
                    }
                    catch { }
                }
                trans.Commit();
            }
        }

        /// <summary>
        /// 曲线按截取框修剪：保留框内部分；轴线延伸并加轴号，计入轴线标注
        /// </summary>
        private static void TrimCurve(Database db, Dictionary<ObjectId, ObjectId> dicCopyIds, Polyline pl, Curve c)
        {
            // GetIntersectionCurves splits the copy at the frame; only pieces whose midpoint lies
            // inside the frame are added to the space and to the group.
            foreach (Curve item in CommonTools.GetIntersectionCurves(c, pl))
            {
                if (!IsMidPtInPolyline(pl, item)) continue;
                ids.Add(db.AddToCurrentSpace(item));
                // A kept Line on the dashed layer or with the dashed linetype is treated as an
                // axis: DrawDote extends and labels it, and it is recorded in dicDimDote for the
                // outer dimension row.
                if (item is Line l && (l.Layer == CommonArgs.layerDote || l.Linetype == doteLineType))
                {
                    DrawDote(db, dicCopyIds, c, l);
                    CommonTools.GetDimAngleEntity(l, lines, dimFind, dicDimDote);
                }
            }
        }

        /// <summary>
        /// 鉴别中点是否在截取多段线内
        /// </summary>
        /// <param name="pl_Targent">截取框</param>
        /// <param name="c">鉴别曲线</param>
        /// <returns>是否在截取框内</returns>
        private static bool IsMidPtInPolyline(Polyline pl_Targent, Curve c)
        {
            #region 获取中点
            Point3d ptMiddle = GetCurveMidPt(c);
            #endregion
            return CommonTools.GetIsInside(ptMiddle, pl_Targent);
        }

        /// <summary>
        /// 获取曲线中点
        /// </summary>
        private static Point3d GetCurveMidPt(Curve c)
        {
            // Takes the point at half the distance between the start and end parameters, so it
            // works for arcs and polylines as well as lines.
            return c.GetPointAtDist(GetCurveLength(c) / 2);
        }

        /// <summary>
        /// 获取曲线长度
        /// </summary>
        private static double GetCurveLength(Curve c)
        {
            return c.GetDistAtPoint(c.EndPoint) - c.GetDistAtPoint(c.StartPoint);
        }

        /// <summary>
        /// 设置文字缩放，图名添加
        /// </summary>
        /// <param name="db">当前图据</param>
        /// <param name="id">文字对象</param>
        /// <param name="scale">缩放比例</param>
        private static void SetTextScale(Database db, ObjectId id, double scale)
        {
            Entity ent = id.GetObject(OpenMode.ForRead) as Entity;
            // Centre of the original text, used as the alignment point for the replacement text.
            Point3d ptmiddle = CommonTools.GetMidPt(ent);
            #region 炸开MtText
            // MTEXT is exploded into DBText lines centred around the old middle and spaced 5 ×
            // scale apart; e.g. three lines at scale 50 get offsets +250, 0 and −250, each 175
            // high. Non-DBText pieces are ignored and the MTEXT is erased.
            if (id.ObjectClass.DxfName.EndsWith("MTEXT"))
            {
                DBObjectCollection dbObjs = new DBObjectCollection();
                ent.Explode(dbObjs);
                if (dbObjs.Count == 0)
                {
                    return;
                }
                for (int i = 0; i < dbObjs.Count; i++)
                {
                    #region
                    if (dbObjs[i].GetType() == typeof(DBText))
                    {
                        DBText dbText = (DBText)dbObjs[i];
                        dbText.Height = 3.5 * scale;
                        dbText.VerticalMode = TextVerticalMode.TextVerticalMid;
                        dbText.HorizontalMode = TextHorizontalMode.TextMid;
                        dbText.AlignmentPoint = ptmiddle + new Vector3d(0, ((dbObjs.Count - 1) / 2.0 - i) * (5 * scale), 0);
                        ids.Add(Tools.AddToCurrentSpace(db, dbText));
                        roomNames.Add(dbText.TextString);
                    }
                    #endregion
                }
                EntTools.Erase(ent.ObjectId);
                return;
            }
            #endregion
            DBText dbt = null;
            #region 天正文字
            // TCH_TEXT is exploded and only its first piece is kept as the new text; the original
            // is erased.
            if (id.ObjectClass.DxfName == "TCH_TEXT")
            {
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    DBObjectCollection dbObjs = new DBObjectCollection();
                    ent.Explode(dbObjs);
                    if (dbObjs.Count > 0)
                    {
                        Tools.AddToCurrentSpace(db, dbObjs[0] as Entity);
                        dbt = dbObjs[0] as DBText;
                        EntTools.Erase(ent.ObjectId);
                    }
                    trans.Commit();
                }
            }
            #endregion
            #region 自带文字
            else if (id.ObjectClass.DxfName == "TEXT")
            {
                dbt = ent as DBText;
            }
            #endregion
            // Any other text type leaves dbt null and the copy untouched.
            if (dbt == null)
                return;
            dbt.UpgradeOpen();
            // Single-line text gets a fixed height of 175 whatever the scale argument, centred on
            // the original middle.
            dbt.Height = 175;
            dbt.VerticalMode = TextVerticalMode.TextVerticalMid;
            dbt.HorizontalMode = TextHorizontalMode.TextMid;
            dbt.AlignmentPoint = ptmiddle;
            dbt.DowngradeOpen();
            ids.Add(dbt.ObjectId);
            roomNames.Add(dbt.TextString);
        }

        /// <summary>
        /// 天正墙体修剪
        /// </summary>
        private static void TrimWall(Polyline pl, Curve curve)
        {
            //获取相交点
            Point3dCollection pts = CommonTools.GetIntersectionPts(pl, curve);
            // One crossing point: the endpoint inside the frame is kept and the wall is scaled
            // about it to ptKeep.Dpp(pts[0]); the BREAKWALL XData lets buttonBreakWall find it
            // later.
            if (pts.Count == 1)      //先处理相交为一点的墙体(与墙体相交最简单的情况)
            {
                Point3d ptKeep = CommonTools.GetIsInside(curve.StartPoint, pl) ? curve.StartPoint : curve.EndPoint;      //鉴别需要保留的点
                CurveScale(curve, ptKeep, ptKeep.Dpp(pts[0]));
                curve.ObjectId.AddXData("BREAKWALL", "True");        //记录墙体为开口墙体
            }
            else if (pts.Count == 2) //处理有2个相交点的墙体(外墙，某段墙体穿过该框)
            {
                // Two crossing points: the wall passes through the frame, so it is scaled about
                // curve.StartPoint.Ppm(curve.EndPoint) and moved onto pts[0].Ppm(pts[1]). Any
                // other count leaves the wall unchanged and unmarked.
                CurveScale(curve, curve.StartPoint.Ppm(curve.EndPoint), pts[0].Dpp(pts[1]));
                curve.Move(curve.StartPoint.Ppm(curve.EndPoint), pts[0].Ppm(pts[1]));
                curve.ObjectId.AddXData("BREAKWALL", "True");        //记录墙体为开口墙体
            }
        }

        /// <summary>
        /// 以基点缩放曲线至指定长度
        /// </summary>
        private static void CurveScale(Curve curve, Point3d pt_s, double length)
        {
            // Scale factor is the requested length over StartPoint.Dpp(EndPoint), applied about
            // pt_s, which therefore stays fixed.
            curve.Scale(pt_s, length / curve.StartPoint.Dpp(curve.EndPoint));
        }

        /// <summary>
        /// 设置图名
        /// </summary>
        /// <param name="db">当前图据</param>
        /// <param name="dicDimName">图名索引集合</param>
        private static void SetLeadInfo(Database db, Dictionary<string, List<ObjectId>> dicDimName)
        {
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                DBDictionary dbl = db.GroupDictionaryId.GetObject(OpenMode.ForRead) as DBDictionary;
                foreach (var item in dicDimName)
                {
                    #region 获取对应图名集合及排序该* × 图名块集合
                    // Index blocks of one name key are numbered top to bottom, then left to right.
                    List<BlockReference> blocks = item.Value.Select(d => d.GetObject(OpenMode.ForRead) as BlockReference)
                                                                                                   .OrderByDescending(d => d.Position.Y)
                                                                                                   .ThenBy(d => d.Position.X)
                                                                                                   .ToList();
                    #endregion
                    for (int c = 0; c < blocks.Count; c++)
                    {
                        #region 添加标注
                        // E.g. key "A_主要出入口" sets 上标注 to "主要出入口" and 序号 to A01, A02 and so on; the
                        // default key "X_详图" yields X01, X02.
                        Dictionary<string, string> dicAtt = new Dictionary<string, string>() { { "上标注", item.Key.Split('_')[1] }, { "序号", $"{ item.Key.Split('_')[0]}{(c + 1).ToString("D2")}" } };
                        blocks[c].ObjectId.UpdateAttributesInBlock(dicAtt);
                        #endregion
                    }
                }
                trans.Commit();
            }
        }

        /// <summary>
        /// 获取截取内容，截取框，视口边框
        /// </summary>
        /// <param name="pts">截取框-从左下顺时针移动</param>
        private static List<ObjectId> GetObjectId(Database db, Point3dCollection pts, out List<ObjectId> windowIds, out List<ObjectId> borderIds)
        {
            List<ObjectId> ids_Copy = new List<ObjectId>();
            windowIds = new List<ObjectId>();
            borderIds = new List<ObjectId>();
            // Selection repeats, at most 10 times, while GetBlockBackDrawing keeps exploding
            // border blocks; each pass reselects so new loose copies are picked up and exploded
            // references, now keys of dicBackDrawing, are left out.
            int maxTimes = 10;
            do
            {
                PromptSelectionResult dxfObjects = db.GetEditor().SelectCrossingPolygon(pts);
                if (dxfObjects.Status != PromptStatus.OK)
                {
                    break;
                }
                #region 获取内部被框选及框住的内容
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    // Objects on deleteLayer or CommonArgs.layerLead are dropped; the source frame
                    // lies on the lead layer, so the caller adds it back explicitly.
                    ids_Copy = dxfObjects.Value.GetObjectIds()
                                                    .Except(dicBackDrawing.Keys)
                                                    .Where(d => !deleteLayer.Union(new List<string>() { CommonArgs.layerLead }).Contains((d.GetObject(OpenMode.ForRead) as Entity).Layer))
                                                    .ToList();
                    // Nothing left after filtering ends the loop and returns an empty list.
                    if (ids_Copy.Count == 0)
                    {
                        break;
                    }
                    PromptSelectionResult dxfObjectsTwo = db.GetEditor().SelectWindowPolygon(pts);
                    if (dxfObjectsTwo.Status == PromptStatus.OK)
                    {
                        windowIds = dxfObjectsTwo.Value.GetObjectIds().ToList();
                    }
                    // Border entities cross the frame without lying wholly inside it.
                    borderIds = ids_Copy.Except(windowIds).ToList();
                    trans.Commit();
                    #endregion
                }
                maxTimes--;
            }
            while (GetBlockBackDrawing(db, borderIds) && maxTimes > 0);
            return ids_Copy;
        }

        /// <summary>
        /// 绘制后的处理及图名标注
        /// </summary>
        private static void DrawingTitle(Database db, Polyline pl, Dictionary<string, List<ObjectId>> leads, ref Dictionary<string, List<ObjectId>> dicDimName)
        {
            #region 声明参数
            ObjectId wdId = ObjectId.Null;                                                          //声明索引图名对象
            List<LineSegment2d> lineSegments = new List<LineSegment2d>();
            #endregion
            #region 获取截取框平线最靠上平行线的中点
            for (int i = 0; i < pl.NumberOfVertices; i++)
            {
                if (pl.GetSegmentType(i) == SegmentType.Line)
                {
                    LineSegment2d curve1 = pl.GetLineSegment2dAt(i);
                    lineSegments.Add(curve1);
                }
            }
            string handleStr = pl.Handle.ToString();
            // The Plm point of the straight segment with the largest summed endpoint Y, the
            // highest line of the frame; arc segments are ignored.
            Point2d midPt = lineSegments.OrderByDescending(d => d.StartPoint.Y + d.EndPoint.Y).FirstOrDefault().Plm();
            #endregion
            var pr = new Dictionary<string, string>() { { "下标注", "详见建施" } };
            #region 添加图名索引
            // A frame processed before reuses its first index block and erases the extras;
            // otherwise a new lead block is inserted at scale scalePlane / 100 with 下标注 "详见建施".
            if (leads.Count > 0 && leads.ContainsKey(handleStr))
            {
                for (int i = 0; i < leads[handleStr].Count; i++)
                {
                    if (i == 0)
                    {
                        wdId = leads[handleStr][i];
                    }
                    else
                    {
                        DotNetARX.EntTools.Erase(leads[handleStr][i]);
                    }
                }
            }
            else
            {
                if (CommonTools.DownloadFileAndImportBlock(db, Authen.ServerArgs.cvtf, CvTools.dicCVFiles, CvTools.cvFiles, new string[] { CvTools.bn_Lead }))
                {
                    wdId = BlockTools.InsertBlockReference(db.CurrentSpaceId, CommonTools.GetLayer(db, CvTools.bn_Lead, CommonArgs.layerLead), CvTools.bn_Lead, midPt.ConvertTo3d(), new Scale3d(scalePlane / 100), 0, pr);
                }
            }
            #endregion
            #region 属性及进行赋值
            if (wdId == ObjectId.Null)
                return;
            //赋值    形式-带圈索引      XData  -   外框
            wdId.SetDynBlockValue("形式", "带圈索引");
            // Tags the index block with the frame handle, which ButtonReadRectangle_Click reads on
            // a rerun to find it again.
            wdId.AddXData(CvTools.xData_IP, handleStr);
            string roomName = $"X_详图";
            #region 获取图名名称
            try
            {
                // Once any collected text matches a configured room name, the key whose list
                // matches the most collected texts wins, ties keeping dictionary order; with no
                // match the key stays "X_详图".
                foreach (string rn in roomNames)
                {
                    if (dicRoomName.Values.SelectMany(d => d).Contains(rn))
                    {
                        roomName = dicRoomName.OrderByDescending(c => roomNames.Sum(d => c.Value.Count(r => r == d))).FirstOrDefault().Key;
                        break;
                    }
                }
            }
            catch { }
            #endregion
            if (dicDimName.ContainsKey(roomName))
            {
                dicDimName[roomName].Add(wdId);
            }
            else
            {
                dicDimName.Add(roomName, new List<ObjectId>() { wdId });
            }
            #endregion
            #region 移动到截取框内
            BlockReference dbo = wdId.GetObject(OpenMode.ForRead) as BlockReference;
            if (dbo == null)
                return;
            // An index block not lying on the frame outline is moved to the top segment's point.
            if (!IsPointOnPolyline(pl, new Point2d(dbo.Position.X, dbo.Position.Y)))
            {
                wdId.Move(dbo.Position, midPt.ConvertTo3d());
            }
            #endregion
            #region 计算避开范围计算位置
            // Box of the shifted frame vertices; the name index goes centred under it, extDote +
            // 800 below its bottom (2300 at default), and the title block 200 lower still.
            Extents2d leadExt = new Extents2d(new Point2d(lines.Min(d => d.StartPoint.X), lines.Min(d => d.StartPoint.Y)), new Point2d(lines.Max(d => d.StartPoint.X), lines.Max(d => d.StartPoint.Y)));
            midPt = new Point2d((leadExt.MinPoint.X + leadExt.MaxPoint.X) / 2, leadExt.MinPoint.Y - extDote - 800);
            Dictionary<string, string> atts = new Dictionary<string, string>()
            {
                { "图名", dbo.GetAttField("序号")}
            };
            ObjectId pId = BlockTools.InsertBlockReference(db.CurrentSpaceId, CommonTools.GetLayer(db, CvTools.bn_Lead, CommonArgs.layerLead), CvTools.bn_Lead, midPt.ConvertTo3d(), new Scale3d(0.5), 0, atts);
            if (pId != ObjectId.Null)
            {
                ids.Add(pId);
                pId.SetDynBlockValue("形式", "图名索引");
            }
            midPt += new Vector2d(0, -200);
            #endregion
            if (!CommonTools.DownloadFileAndImportBlock(db, Authen.ServerArgs.cvtf, CvTools.dicCVFiles, CvTools.cvFiles, new string[] { CvTools.bn_Title }))
            {
                return;
            }
            #region 添加比例1：XX      X_索引图名
            var dics = new Dictionary<string, string>() { { "图名", dbo.GetAttField("上标注") }, { "比例", $"1:{interceptScale}" } };

            ObjectId dgId = BlockTools.InsertBlockReference(db.CurrentSpaceId, CommonTools.GetLayer(db, CvTools.bn_Title, CommonArgs.layerTitle),
                                                                                CvTools.bn_Title, midPt.ConvertTo3d(), new Scale3d(0.5), 0, dics);
            if (dgId == ObjectId.Null)
            {
                return;
            }
            #region 调整文字对应位置
            // Title block length grows with the name: 280 per character plus 175, e.g. 5
            // characters give 1575; the name index then shifts left by 1575 / 2 + 500 = 1287.5.
            double length = dgId.GetAttributeInBlockReference("图名").Length * 280 + 175;
            dgId.SetDynBlockValue("Length", length);
            pId.Move(Point3d.Origin, new Point3d(-(length / 2 + 500), 0, 0));
            db.GetEditor().Regen();
            #endregion
            ids.Add(dgId);
            #endregion
        }

        /// <summary>
        /// 判断点是否在pl线上
        /// </summary>
        private static bool IsPointOnPolyline(Polyline pl, Point2d pt)
        {
            #region 判断线是否在Polyline上
            // Tests each line or arc segment with IsOn; other segment types are skipped.
            for (int i = 0; i < pl.NumberOfVertices; i++)
            {
                Curve2d cl = null;
                SegmentType type = pl.GetSegmentType(i);
                if (type == SegmentType.Arc)
                    cl = pl.GetArcSegment2dAt(i);
                else if (type == SegmentType.Line)
                    cl = pl.GetLineSegment2dAt(i);
                if (cl != null && cl.IsOn(pt)) return true;
            }
            #endregion
            return false;
        }

        /// <summary>
        /// 后期处理，设置图名信息，删除背图数据
        /// </summary>
        private static void FinalTreatment(Database db, Dictionary<string, List<ObjectId>> dicLeadInfo, List<ObjectId> needMoveId)
        {
            #region 设置图名信息
            // Numbering runs once over all frames of the run, so sequence numbers continue across
            // frames sharing a key.
            if (dicLeadInfo.Count > 0)
            {
                SetLeadInfo(db, dicLeadInfo);
            }
            #endregion
            #region
            needMoveId = needMoveId.Where(d => d != ObjectId.Null).ToList();
            #endregion
            #region 删除背图数据
            // Loose copies from exploded background blocks only served as selection sources; the
            // results hold their own copies, so these are erased, each failure ignored.
            if (dicBackDrawing.Count > 0)
            {
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    foreach (ObjectId id in dicBackDrawing.SelectMany(d => d.Value))
                    {
                        try
                        {
                            if (id != ObjectId.Null)
                            {
                                EntTools.Erase(id);
                            }
                        }
                        catch { }
                    }
                    trans.Commit();
                }
            }
            #endregion
        }

        #endregion

        #region 画面处理
        /// <summary>
        /// 取消索引符号或图名的字段
        /// </summary>
        private void buttonCancleField_Click(object sender, EventArgs e)
        {
            Hide();
            // Passes the lead block and both title block names to CvTools.CancleFileRun with its
            // prompt.
            List<string> blockNames = new List<string>() { DoorArgs.blockLead, FrameArgs.blockTitle, FrameArgs.blockTitle_Small };
            CvTools.CancleFileRun("\n选择索引符号或图名", blockNames);
        }

        /// <summary>
        /// 开口墙体标注
        /// </summary>
        private void buttonBreakWall_Click(object sender, EventArgs e)
        {
            Hide();
            #region 获取墙体
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;
            PromptSelectionOptions pso = new PromptSelectionOptions();
            pso.MessageForAdding = "\n选择天正墙体";
            PromptSelectionResult dxfObjects = ed.GetSelection(pso);
            if (dxfObjects.Status != PromptStatus.OK)
                return;
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                // Keeps only TCH_WALL entities that TrimWall marked with BREAKWALL = "True" and
                // leaves them selected in the editor; with none, nothing is selected.
                List<ObjectId> listWall = dxfObjects.Value.GetObjectIds()
                            .Where(d => d.ObjectClass.DxfName == "TCH_WALL")
                            .Where(d => d.GetXDataValue("BREAKWALL") == "True")
                            .ToList();
                if (listWall.Count == 0) return;
                ed.SetImpliedSelection(listWall.ToArray());
            }
            #endregion
        }

        /// <summary>
        /// 调取生成图纸
        /// </summary>
        private void buttonChangeView_Click(object sender, EventArgs e)
        {
            Hide();
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;

            PromptEntityResult dxfObject = ed.GetEntity(new PromptEntityOptions("\n选择一个截取框或者组"));
            if (dxfObject.Status != PromptStatus.OK) return;
            // Repeats until a pick is cancelled; each pick jumps between a result and its source
            // frame.
            do
            {
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    // A picked entity inside a group belongs to a result: the groupDesc_IP group
                    // is named by the source frame's handle, which HandleToObjectId turns back
                    // into the frame. This local ids hides the static field.
                    List<ObjectId> ids = dxfObject.ObjectId.GetGroupIds();
                    if (ids.Count > 0)
                    {
                        ObjectId id = ids.Select(d => d.GetObject(OpenMode.ForRead) as Group)
                                            .Where(d => d.Description == CvTools.groupDesc_IP)
                                            .Select(d => db.HandleToObjectId(d.Name)).FirstOrDefault();
                        if (id != ObjectId.Null)
                        {
                            CommonTools.ShowEntitys(db, id.GetObject(OpenMode.ForRead) as Entity);
                        }
                        else
                        {
                            MessageBox.Show("未找到该对象的索引图形。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        Group group;
                        List<BlockReference> listbr;
                        // A picked entity outside any group is treated as a source frame, whose
                        // handle names the result group to show.
                        group = GroupTools.GetGroupFromName(db, dxfObject.ObjectId.Handle.ToString());
                        if (group != null && CvTools.GetExtBlocks(group, out listbr, false, hasTitle: true))
                        {
                            CommonTools.ShowEntitys(db, listbr.ToArray());
                        }
                        else
                        {
                            MessageBox.Show("未找到该对象的对应内容。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    trans.Commit();
                }
                dxfObject = ed.GetEntity(new PromptEntityOptions("\n选择一个截取框或者组"));
            }
            while (dxfObject.Status == PromptStatus.OK);
        }

        /// <summary>
        /// 分发图框
        /// </summary>
        private void buttonSendFrame_Click(object sender, EventArgs e)
        {
            Hide();

            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;

            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                #region 筛选出数据集合
                PromptSelectionOptions pso = new PromptSelectionOptions();
                pso.MessageForAdding = "\n选择截取平面生成的图形";
                // Any selected entity in a groupDesc_IP group brings in the whole group, each
                // group once.
                PromptSelectionResult dxfObjects = ed.GetSelection();
                if (dxfObjects.Status != PromptStatus.OK) return;

                List<Group> groups = new List<Group>();
                foreach (ObjectId id in dxfObjects.Value.GetObjectIds())
                {
                    List<ObjectId> lastIds = id.GetGroupIds();
                    if (lastIds.Count == 0)
                        continue;
                    foreach (ObjectId lastId in lastIds)
                    {
                        Group g = lastId.GetObject(OpenMode.ForRead) as Group;
                        if (g.Description == CvTools.groupDesc_IP && !groups.Contains(g))
                            groups.Add(g);
                    }
                }
                if (groups.Count == 0) return;
                PromptPointResult ppr = ed.GetPoint(new PromptPointOptions("\n请指定图纸插入点"));
                if (ppr.Status != PromptStatus.OK) return;
                Dictionary<Group, string> dicGroups = new Dictionary<Group, string>();
                foreach (var gr in groups)
                {
                    if (gr.GetAllEntityIds().Count() == 0)
                        continue;
                    // The 图名 attribute of the group's first lead block names the drawing; groups
                    // without a name are skipped.
                    string titleName = gr.GetAllEntityIds().Where(d => d.ObjectClass.DxfName == "INSERT")
                                                              .Select(d => d.GetObject(OpenMode.ForRead) as BlockReference)
                                                              .Where(d => d.GetBlockName() == CvTools.bn_Lead)
                                                              .FirstOrDefault()?.ObjectId.GetAttributeInBlockReference("图名");
                    if (string.IsNullOrEmpty(titleName)) continue;
                    dicGroups.Add(gr, titleName);
                }
                if (dicGroups.Count == 0) return;
                // Groups are sorted by RemoveNumber and RemoveNotNumber of their names and
                // bucketed by identical name; each bucket becomes one row of sheets.
                var groupNewHeight = dicGroups.OrderBy(d => d.Value.RemoveNumber()).ThenBy(d => d.Value.RemoveNotNumber()).ThenBy(d => d.Value.RemoveNumber()).GroupBy(d => d.Value).ToDictionary(d => d.Key, d => d.ToDictionary(z => z.Key, z => z.Value));
                #endregion
                CvTools.GetCVFiles();
                // The A1 sheet block must be importable; otherwise nothing is laid out.
                if (!CommonTools.DownloadFileAndImportBlock(db, Authen.ServerArgs.cvtf, CvTools.dicCVFiles, CvTools.cvFiles, new string[] { CvTools.bn_Frame_A1 }))
                {
                    return;
                }
                Point3d pInsert = ppr.Value;
                #region 获取已绘制的图框
                // Existing A1 sheets tagged with a group name under CvTools.xData_IP are reused:
                // the first moves to the new slot and duplicates are erased.
                Dictionary<string, List<BlockReference>> haveBls = LinqToCAD.GetBlockRefsInCurrentSpace(db, new string[] { CvTools.bn_Frame_A1 })
                                                                                                      .Where(d => d.ObjectId.GetXDataValue(CvTools.xData_IP) != string.Empty)
                                                                                                    .GroupBy(d => d.ObjectId.GetXDataValue(CvTools.xData_IP))
                                                                                                    .ToDictionary(d => d.Key, d => d.ToList());
                #endregion
                #region 循环赋值
                int i = 0;
                foreach (var item in groupNewHeight)
                {
                    #region 图名
                    foreach (var item_two in item.Value)
                    {
                        #region 图块图名赋值
                        List<BlockReference> listbBlocks = item_two.Key.GetAllEntityIds()
                                                                .Where(d => d.ObjectClass.DxfName == "INSERT")
                                                                .Select(d => d.GetObject(OpenMode.ForRead) as BlockReference)
                                                                .Where(d => d.GetBlockName() == CvTools.bn_Break || d.GetBlockName() == CvTools.bn_Title)
                                                                .ToList();
                        // A group without break or title blocks ends its row early.
                        if (listbBlocks.Count == 0) break;
                        string groupName = item_two.Key.Name;
                        ObjectId tempId = ObjectId.Null;
                        #region 删除原本同名图纸块
                        if (haveBls.ContainsKey(groupName))
                        {
                            for (int j = 0; j < haveBls[groupName].Count; j++)
                            {
                                if (j == 0)
                                    tempId = haveBls[groupName][j].ObjectId;
                                else
                                {
                                    EntTools.Erase(haveBls[groupName][j].ObjectId);
                                }
                            }
                        }
                        else
                            tempId = BlockTools.InsertBlockReference(db.CurrentSpaceId, CommonTools.GetLayer(db, CvTools.bn_Frame_A1, CommonArgs.layerFrame), CvTools.bn_Frame_A1, pInsert, new Scale3d(interceptScale), 0);
                        #endregion
                        #region 计算范围
                        Extents3d extModel = new Extents3d();
                        listbBlocks.ForEach(d => extModel.AddExtents(d.GeometricExtents));
                        #endregion
                        // A failed sheet insert skips moving this group.
                        if (tempId == ObjectId.Null) continue;
                        tempId.AddXData(CvTools.xData_IP, groupName);
                        BlockReference br = tempId.GetObject(OpenMode.ForRead) as BlockReference;
                        if (br != null && br.Position != pInsert)
                        {
                            EntTools.Move(tempId, br.Position, pInsert);
                        }
                        #endregion
                        #region 移动组图
                        // The group's content, measured from its break and title blocks, moves so
                        // its lower-left sits extDote from the sheet's left edge and its top
                        // extDote below the sheet top (594 × interceptScale high); the next sheet
                        // starts 841 × interceptScale further right, 42050 at scale 50.
                        item_two.Key.ObjectId.MoveGroup(extModel.MinPoint, pInsert + new Vector3d(extDote, interceptScale * 594 - (extModel.MaxPoint.Y - extModel.MinPoint.Y) - extDote, 0));
                        pInsert += new Vector3d(interceptScale * 841, 0, 0);
                        #endregion
                    }
                    #endregion
                    i++;
                    // Each new name starts its row one sheet height lower, 29700 per row at scale
                    // 50.
                    pInsert = ppr.Value + new Vector3d(0, -(interceptScale * 594) * i, 0);
                }
                #endregion
                trans.Commit();
            }
        }
        #endregion
    }
}
