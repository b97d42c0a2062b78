/*
 * Builds the input for one section symbol. From a section block reference it reads the section
 * name and finds the elevation data. It then derives the section line and a selection polygon, and
 * selects the drawing objects inside that polygon. Each failing step adds a message to Errors and
 * the block's id to ErrorIds and clears CanContinue. After the transaction, GetSelectIds,
 * GetSours, GetNewSectionLine and GetBasePt run in that order, the last two only while CanContinue
 * stays true, and then Frame.GetErrorContent receives this instance.
 */
using Authen;
using DotNetARX;
using System.Collections.Generic;
using System.Linq;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;

namespace PririTro
{
    internal static partial class CvTools
    {
        #region CvSource
        /// <summary>
        /// 筛选数据
        /// </summary>
        internal partial class CvSource : ICvError
        {
            #region Const
            internal const string cvMark = "CVMark";//图纸标记符号
            internal const string cvSubject = "Subject";//专业标记符号
            /// <summary>
            /// 选择的对象
            /// </summary>
            internal ObjectId[] SelectIds { get; set; }
            /// <summary>
            /// 选择窗口数据
            /// </summary>
            internal Point3dCollection WindowPts { get; set; } = new Point3dCollection();
            #endregion

            #region Private Propertys
            internal List<Curve> Curves { get; set; } = new List<Curve>();
            internal List<BlockCvo> BlockCvos { get; set; } = new List<BlockCvo>();
            internal List<Entity> TchObjs { get; set; } = new List<Entity>();
            internal List<Wall> ListWalls { get; set; } = new List<Wall>();
            #endregion

            #region Internal Propertys
            /// <summary>
            /// 符合单位工程的剖切线
            /// </summary>
            internal SectionLine SectionLine { get; set; }
            /// <summary>
            /// 剖面所在基点
            /// </summary>
            internal Point3d BasePt { get; set; }
            internal ObjectId GroupIpId { get; set; }
            /// <summary>
            /// 标高信息
            /// </summary>
            internal FloorElvs Elv { get; set; }

            /// <summary>
            /// Set first in the constructor so that it can collect this source's errors at the end.
            /// </summary>
            internal CvFrame Frame { get; set; }

            /// <summary>
            /// 是否可以继续
            /// </summary>
            internal bool CanContinue { get; set; } = true;
            /// <summary>
            /// 错误信息
            /// </summary>
            internal List<string> Errors { get; set; } = new List<string>();
            /// <summary>
            /// 错误所在的对象
            /// </summary>
            internal List<ObjectId> ErrorIds { get; set; } = new List<ObjectId>(); 
            #endregion

            #region Construction
            /// <summary>
            /// Every early return below leaves before the analysis steps and before
            /// Frame.GetErrorContent runs, so those errors stay only in this instance's Errors and
            /// ErrorIds.
            /// </summary>
            internal CvSource(BlockReference bref, CvFrame cvFrame, ProjectElv pe)
            {
                ObjectId brefId = bref.ObjectId;
                Frame = cvFrame;
                Database db = HostApplicationServices.WorkingDatabase;
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    //获取圈出判断框内数据的参数
                    //符合的剖切线
                    var pt = bref.Position;
                    string secName = BlockTools.GetAttributeInBlockReference(brefId, "剖切号1");

                    #region 获取剖切线数据
                    // An empty section name stops construction at once.
                    if (secName == string.Empty)
                    {
                        Errors.Add("该剖切符号内容为空，请检查。");
                        ErrorIds.Add(brefId);
                        CanContinue = false;
                        return;
                    }

                    #region 获取标高信息
                    // A section-line block carries its own elevations. Any other block looks them
                    // up by its "标高组" attribute in the project's group elevations, which needs a
                    // project slug in the database.
                    if (BlockTools.GetBlockName(bref) == DoorArgs.blockSectionLine)
                    {
                        Elv = CvTools.GetSectionFromBlock(bref);
                    }
                    else
                    {
                        var proSlug = CommonTools.GetProSlug(db);
                        if (proSlug != string.Empty)
                        {
                            //获取当前工程所有标高数据
                            Cmds.GetProDetail(proSlug);
                            var ElevationName = BlockTools.GetAttributeInBlockReference(brefId, "标高组");
                            // If no group key matches, FirstOrDefault gives a default pair whose
                            // Value is null, which the check below reports.
                            Elv =
                                pe.DicGroupElvs.Where(d => d.Key == ElevationName).FirstOrDefault().Value;
                        }
                    }

                    if (Elv == null)
                    {
                        Errors.Add(secName + " - " + secName + " 标高数据获取失败。");
                        ErrorIds.Add(brefId);
                        CanContinue = false;
                        return;
                    }
                    #endregion

                    #region 获取符合剖切线
                    //起点
                    Point3d p1, p2;
                    // Without both locating points neither the section line nor the selection
                    // window can be built.
                    if (!CommonTools.HasLocationPoint(bref, out p1, out p2))
                    {
                        Errors.Add(secName + " - " + secName + " 定位获取失败。");
                        ErrorIds.Add(brefId);
                        CanContinue = false;
                        return;
                    }

                    // pline runs from the insertion point to p1 and becomes the cut line; view is
                    // the unbounded line toward p2 that carries the viewing direction.
                    LineSegment3d pline = new LineSegment3d(pt, p1);
                    Line3d view = new Line3d(pt, p2);
                    //剖切线端点
                    Point3d lastp = p1 + (p2 - pt);
                    WindowPts = new Point3dCollection() { pt, p1, lastp, p2 };
                    // For the folded type the window gains the mid attribute's position and its
                    // projections onto the cut line and onto the far side from lastp to p1, giving
                    // six vertices.
                    if (BlockTools.GetDynBlockValue(brefId, "类型") == "折线")
                    {
                        Point3d midPt = BlockTools.GetAttributePositionInBlockReference(brefId, DoorArgs.Att_Mid);
                        Point3d plinemidpt = pline.GetClosestPointTo(midPt).Point;
                        Point3d linemidpt = new LineSegment3d(lastp, p1).GetClosestPointTo(midPt).Point;
                        WindowPts = new Point3dCollection() { pt, plinemidpt, midPt, linemidpt, lastp, p2 };
                    }
                    // When the view direction compares as Right to the cut direction, the cut line
                    // is reversed and the view line is re-anchored at its new start, keeping its
                    // direction.
                    if (GeoMath.Ivv(view.Direction, pline.Direction) == GeoMath.VTV.Right)
                    {
                        pline = new LineSegment3d(pline.EndPoint, pline.StartPoint);
                        view = new Line3d(pline.StartPoint, view.Direction);
                    }
                    //生成剖切线
                    this.SectionLine = new SectionLine(brefId, pline, view, secName);
                    #endregion
                    #endregion

                    // Commit is reached only when every check above has passed.
                    trans.Commit();
                }

                #region 分析
                // GetSours runs even if selection failed; only the two later steps check
                // CanContinue.
                GetSelectIds();//得到选择的对象
                GetSours();//得到当前数据
                if (CanContinue)
                {
                    GetNewSectionLine();//得到新的剖切线
                    if (CanContinue)
                    {
                        GetBasePt();//得到基点
                    }
                }
                #endregion

                // Reached on every path that gets past the transaction, whether the analysis
                // succeeded or not.
                Frame.GetErrorContent(this);
            }
            #endregion

            #region Public Methods
            /// <summary>
            /// 得到选择的对象
            /// </summary>
            internal void GetSelectIds()
            {
                // Crossing selection takes objects inside the polygon or crossing its edges from
                // what the editor currently shows, hence the hint about the visible view in the
                // error.
                var pt =
                    ZwSoft.ZwCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor.SelectCrossingPolygon(
                        WindowPts);
                if (pt.Status == PromptStatus.OK)
                {
                    SelectIds = pt.Value.GetObjectIds();
                }
                else
                {
                    // On failure SelectIds stays unset and CanContinue is cleared, so the section
                    // line and base point steps are skipped.
                    Errors.Add(SectionLine.SectionId + " - " + SectionLine.SectionId + " 对象选择出错，请把图形置于当前可见视图中。");
                    ErrorIds.Add(SectionLine.ObjectId);
                    CanContinue = false;
                }
            }


            #endregion
        }
        #endregion
    }
}
