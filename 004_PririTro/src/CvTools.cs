/*
 * Static helpers for ZwCAD section drawings, built around the CvTools constants. They cache a file
 * list fetched from a server and rewrite the attributes of user-selected blocks. They read
 * elevation attributes from a section block into a two-floor map and measure the spread of certain
 * blocks inside a group. The class also holds block, layer and file name constants, plus a map
 * from drawing file to the block names it carries. The nested CvContent gathers one section's
 * drawing data: its constructor seeds a floor-keyed cvo map, GetKeyLines fills the elevation and
 * area lines, and GetDicDpLine places dimension lines using the last floor's cvos.
 */
using Authen.RESTAPI;
using RESTAPI = Authen.RESTAPI;
using DotNetARX;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using Group = ZwSoft.ZwCAD.DatabaseServices.Group;

namespace PririTro
{
    static partial class CvTools
    {
        /// <summary>
        /// Cached file list, filled by GetCVFiles and shared by every caller of this class.
        /// </summary>
        internal static List<RESTAPI.FileData> cvFiles;
        internal static void GetCVFiles()
        {
            // The server is asked again whenever the cache is null or empty, so an empty reply is
            // not cached and the next call retries.
            if(cvFiles == null || cvFiles.Count == 0)
                cvFiles = Authen.Cmds.GetFileDatas(Authen.ServerArgs.SydaNor.CVMANAGE);
        }

        /// <summary>
        /// Reads every attribute's tag and text, writes an empty string to each, then writes the
        /// saved text back, so every attribute is rewritten twice and ends with the text that was
        /// read.
        /// </summary>
        internal static void CancleField(this ObjectId id)
        {
            var attribTexts = id.GetAttributesInBlockReference();
            id.UpdateAttributesInBlock(attribTexts.ToDictionary(d => d.Key, d => ""));
            id.UpdateAttributesInBlock(attribTexts.ToDictionary(d => d.Key, d => d.Value));
        }

        /// <summary>
        /// Only block references whose block name is in blockNames are processed, and all of them
        /// run inside one transaction that commits at the end.
        /// </summary>
        internal static void CancleBlockField(this Database db, ObjectId[] ids, List<string> blockNames)
        {
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                // Ids that are not INSERT are dropped before they are opened, so the as-cast below
                // only ever sees block references; ToList materialises the set before any
                // attribute is rewritten.
                ids
                    .Where(d => d.ObjectClass.DxfName == "INSERT")
                    .Select(d => d.GetObject(OpenMode.ForRead) as BlockReference)
                    .Where(d => blockNames.Contains(d.GetBlockName()))
                    .ToList()
                    .ForEach(d => d.ObjectId.CancleField());
                tr.Commit();
            }
        }

        /// <summary>
        /// Asks the user for a selection with the given prompt; a cancelled or failed selection
        /// returns without touching the drawing.
        /// </summary>
        internal static void CancleFileRun(string prompt, List<string> blockNames)
        {
            var db = HostApplicationServices.WorkingDatabase;
            var ed = db.GetEditor();
            var opts = new ZwSoft.ZwCAD.EditorInput.PromptSelectionOptions()
            {
                MessageForAdding = prompt,
            };
            var per = ed.GetSelection(opts);
            if (per.Status != ZwSoft.ZwCAD.EditorInput.PromptStatus.OK) return;

            db.CancleBlockField(per.Value.GetObjectIds(), blockNames);
        }

        /// <summary>
        /// Builds a two-entry floor map from the section block's attributes, with Floor_No 0 under
        /// key 0 and Floor_No 1 under key -1, after stripping the "%%p" text code from each value.
        /// Any missing or unparsable attribute, including a negative value for a UInt32 field,
        /// lands in the empty catch and yields null. For example, D = "3.000" and C1 = "50" give
        /// Arch_Elv = 3.000 + 50/1000 = 3.050 for key -1.
        /// </summary>
        internal static FloorElvs GetSectionFromBlock(this BlockReference sect)
        {
            try
            {
                var sectInfo = new FloorElvs()
                {
                    DicFloorElvs =
                    {
                        {
                            0,
                            new FloorElv(new ProjectElevation()
                            {
                                Floor_No = 0,
                                Arch_Elv = Convert.ToDecimal(sect.GetAttributeInBlockReference("A").Replace("%%p", "")),
                                Stru_Elv = Convert.ToDecimal(sect.GetAttributeInBlockReference("B").Replace("%%p", "")),
                                Plate_Thick = Convert.ToUInt32(sect.GetAttributeInBlockReference("B1").Replace("%%p", "")),
                            })
                        },
                        {
                            -1,
                            new FloorElv(new ProjectElevation()
                            {
                                Floor_No = 1,
                                Arch_Elv = Convert.ToDecimal(sect.GetAttributeInBlockReference("D").Replace("%%p", "")) +
                                (Convert.ToUInt32(sect.GetAttributeInBlockReference("C1").Replace("%%p", "")) / 1000m),
                                Stru_Elv = Convert.ToDecimal(sect.GetAttributeInBlockReference("D").Replace("%%p", "")),
                                Plate_Thick = Convert.ToUInt32(sect.GetAttributeInBlockReference("D1").Replace("%%p", "")),
                            })
                        }
                    }
                };
                return sectInfo;
            }
            catch
            {
            }
            return null;
        }
        #region CVO取块内动态参数
        /// <summary>
        /// Maps each dynamic property name to [description, value, type code, allowed values joined
        /// by commas]; a repeated name keeps its first occurrence, and a property with no allowed
        /// values gets an empty joined string.
        /// </summary>
        internal static Dictionary<string, List<object>> GetDynProps(this BlockReference b)
        {
            var re = new Dictionary<string, List<object>> { };
            foreach (DynamicBlockReferenceProperty prop in b.DynamicBlockReferencePropertyCollection)
            {
                if (!re.ContainsKey(prop.PropertyName))
                {
                    re.Add(prop.PropertyName, new List<object> {
                            prop.Description,prop.Value,prop.PropertyTypeCode,
                            string.Join(",", prop.GetAllowedValues().Select(d => d.ToString()).ToArray())
                            });
                }
            }
            return re;
        }
        #endregion
        /// <summary>
        /// The result is the box around the insertion points of the matched blocks, not their
        /// geometric extents; on false, ext stays a default Extents3d.
        /// </summary>
        internal static bool GetExtPts(this Group group, out Extents3d ext, bool oneGroup = false, bool hasTitle = false)
        {
            ext = new Extents3d();
            List<BlockReference> blocks;
            if (group.GetExtBlocks(out blocks, oneGroup, hasTitle))
            {
                // For example, insertion points (0,0) and (100,50) give min (0,0) and max
                // (100,50).
                var extArea = new Extents3d();
                blocks.Select(d => d.Position).ToList().ForEach(d => extArea.AddPoint(d));
                ext = extArea;
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取属于图框的块
        /// </summary>
        /// <param name="group">图框的组</param>
        /// <param name="blocks">输出的数据</param>
        /// <param name="hasTitle">是否有图名</param>
        /// <returns></returns>
        internal static bool GetExtBlocks(this Group group, out List<BlockReference> blocks, bool oneGroup = false, bool hasTitle = false)
        {
            // Initialised before the query so callers get an empty list rather than null when
            // nothing matches.
            blocks = new List<BlockReference>();
            // With oneGroup set, only entities that belong to exactly one group are kept; objects
            // are opened with openErased true, and bn_Title blocks count only when hasTitle is
            // set.
            var tmpBlocks = group.GetAllEntityIds()
            .Where(d => oneGroup ? d.GetGroupIds().Count == 1 : true)
            .Where(d => d.ObjectClass.DxfName == "INSERT")
            .Select(d => d.GetObject(OpenMode.ForRead, true) as BlockReference)
            .Where(d => d.GetBlockName() == bn_Break || (hasTitle ? d.GetBlockName() == bn_Title : false))
            .ToList();
            if (tmpBlocks.Count == 0) { return false; }
            blocks = tmpBlocks;
            return true;
        }
        internal static string xData_IP = "INTERCEPTPLANE";
        internal static string groupDesc_IP = "INTERCEPTPLANE";

        #region [CV参数设置]
        internal static string xData_CV = "CUTAWAYVIEW";
        internal static string groupDesc_CV = "CUTAWAYVIEW";
        /// <summary>
        /// Equal-vector and equal-point tolerance for geometry comparisons, both 0.0001.
        /// </summary>
        internal static Tolerance currTolerance
            = new Tolerance(0.0001, 0.0001);

        #region 块名设定
        internal static string bn_Sect = "XY_SECT";
        internal static string bn_Break = "XY_BREA";
        internal static string bn_Lead = "XY_LEAD";
        internal static string bn_Title = "XY_TITLE";
        internal static string bn_Axis = "XY_AXIS";
        internal static string bn_Elv_Plan = "XY_ELV_PLAN";
        internal static string bn_Elv_Right = "XY_ELV_RIGHT";
        internal static string bn_Elv_Left = "XY_ELV_LEFT";
        internal static string bn_Frame_A0 = "TuKuang_A0";
        internal static string bn_Frame_A1 = "TuKuang_A1";
        internal static string bn_Frame_A2 = "TuKuang_A2";
        internal static string bn_Frame_A3 = "TuKuang_A3";
        internal static string bn_Ring = "XY_RFDOOR_RING";//圆套板开洞
        #endregion
        #region 线宽设定
        internal static string ln_WL = "XY_WL";
        internal static string ln_DL = "XY_DL";
        #endregion
        internal static string bn_Model = "MODEL";
        internal static string bn_Well = "XY_WELL";
        internal static string bn_Shaft = "XY_SHAFT";
        internal static string bn_Bean = "XY_BEAM";
        internal static string bn_Hole = "XY_HOLE";
        internal static string bn_Wall = "XY_WALL";

        #endregion
        #region 文件名
        internal static string fn_Model = "CV_MODEL.dwg";
        internal static string fn_Dim = "CV_DIM-1.dwg";
        internal static string fn_Rfdoor = "CV_RFDOOR-1.dwg";
        internal static string fn_Fhdoor = "CV_FHDOOR-1.dwg";
        internal static string fn_Frame = "XY_Frame_Standare.dwg";
        #endregion
        #region 链接模型块及门定义

        /// <summary>
        /// Each name here becomes two entries in dicCVFiles, one with an "_HORI" suffix and one
        /// with "_VERT".
        /// </summary>
        internal static List<string> models = new List<string>
        {
            bn_Model,bn_Model + "2",bn_Well,bn_Shaft,bn_Bean,bn_Wall
        };

        #endregion
        /// <summary>
        /// Maps each drawing file name to the block names expected in it. Static initialisers run
        /// in textual order within this declaration, so models and the bn_/fn_ fields it reads must
        /// stay declared above it or they will be null here. Door names are upper-cased and
        /// suffixed, so "abc" yields "ABC_HORI" and "ABC_VERT", and Union drops duplicates.
        /// </summary>
        internal static Dictionary<string, List<string>> dicCVFiles = new Dictionary<string, List<string>>
        {
             {
                 fn_Dim, new List<string>
                 {
                     bn_Sect, bn_Break, bn_Elv_Plan,
                     bn_Elv_Right, bn_Elv_Left,
                     bn_Lead, bn_Title,bn_Axis
                 }
             },
             {fn_Frame, new List<string>{ bn_Frame_A0, bn_Frame_A1, bn_Frame_A2, bn_Frame_A3 } },
             {
                 fn_Rfdoor,
                 DoorArgs.blockRFDoors.Concat(DoorArgs.blockRFDoors_Two)
                     .Select(d => d.ToUpper() + "_HORI")
                     .Union(DoorArgs.blockRFDoors.Concat(DoorArgs.blockRFDoors_Two).Select(d => d.ToUpper() + "_VERT"))
                     .Union(new List<string>
                     {
                         bn_Ring
                     })
                     .ToList()
             },
             {
                 fn_Fhdoor,
                 DoorArgs.blockFHDoors
                     .Select(d => d.ToUpper() + "_HORI")
                     .Union(DoorArgs.blockFHDoors.Select(d => d.ToUpper() + "_VERT"))
                     .Union(new List<string>
                     {
                         bn_Hole+"_HORI",bn_Hole + "_VERT"
                     })
                     .ToList()
             },
             {fn_Model,models.Select(d=>d.ToUpper()+"_HORI").Union(models.Select(d=>d.ToUpper()+"_VERT")).ToList() },
        };

        /// <summary>
        /// Display names for each elevation class.
        /// </summary>
        internal static Dictionary<ElvClass, string> dicEcName = new Dictionary<ElvClass, string>
        {
            { ElvClass.Arch, "建筑标高" },
            { ElvClass.Stru, "结构标高" },
            { ElvClass.Plate, "板下标高" },
        };

        /// <summary>
        /// Display names for each discipline.
        /// </summary>
        internal static Dictionary<CvSubject, string> dicSubjectKeyName = new Dictionary<CvSubject, string>
        {
            { CvSubject.Arch, "建筑" },
            { CvSubject.Stru, "结构" },
            { CvSubject.Hvac, "暖通" },
        };

        #region CV文件信息
        /// <summary>
        /// 基层出图信息
        /// </summary>
        internal partial class CvContent : ICvError
        {
            /// <summary>
            /// 基点
            /// </summary>
            internal Point3d BasePt { get; set; }
            /// <summary>
            /// 标高信息
            /// </summary>
            internal FloorElvs Elv { get; set; }
            /// <summary>
            /// For each floor, the elevation line of each ElvClass, filled by GetKeyLines; it stays
            /// empty until then.
            /// </summary>
            internal Dictionary<FloorElv, Dictionary<ElvClass, ElvLine>>
                DicElvLines { get; set; } = new Dictionary<FloorElv, Dictionary<ElvClass, ElvLine>>();
            /// <summary>
            /// For each floor, its cvo list; the constructor creates one empty list per floor in
            /// Elv.
            /// </summary>
            internal Dictionary<FloorElv, List<FloorCvo>>
                DicFloorCvos { get; set; } = new Dictionary<FloorElv, List<FloorCvo>>();
            /// <summary>
            /// For each floor, the two connector lines from GetAreaLines.
            /// </summary>
            internal Dictionary<FloorElv, Line[]>
                DicAreaLines { get; set; } = new Dictionary<FloorElv, Line[]>();
            /// <summary>
            /// Dimension line positions keyed by DP, rebuilt by GetDicDpLine.
            /// </summary>
            internal Dictionary<DP, DimLinePts>
                DicDpDims { get; set; } = new Dictionary<DP, DimLinePts>();
            internal Dictionary<FloorElv, List<DimLinePts>>
                DicCvoDims { get; set; } = new Dictionary<FloorElv, List<DimLinePts>>();
            internal List<ObjectId> Ids
            { get; set; } = new List<ObjectId>();
            internal List<string> Errors
            { get; set; } = new List<string>();
            internal List<ObjectId> ErrorIds
            { get; set; } = new List<ObjectId>();

            /// <summary>
            /// Elv must be non-null, since DicFloorCvos is built from Elv.DicFloorElvs at once.
            /// </summary>
            internal CvContent(Point3d basePt, FloorElvs elv)
            {
                this.BasePt = basePt;
                this.Elv = elv;
                this.DicFloorCvos = Elv.DicFloorElvs.ToDictionary(d => d.Value, d => new List<FloorCvo>());
            }
            internal void GetKeyLines(double sectionLineLength)
            {
                // Lines are drawn from a point raised by the total floor height above BasePt.
                var drawPt = BasePt + new Vector3d(0, Elv.GetTotalHeight(), 0);
                this.DicElvLines = Elv.DicFloorElvs
                    .ToDictionary(d => d.Value, d => d.Value.GetElvLines(drawPt, sectionLineLength));
                // Runs after DicElvLines is assigned because GetAreaLines reads each floor's entry
                // from it.
                this.DicAreaLines = Elv.DicFloorElvs
                    .ToDictionary(d => d.Value, d => GetAreaLines(DicElvLines[d.Value]));
            }
            /// <summary>
            /// Joins the Plate line's start and end points to the Stru line's start and end points,
            /// on the Plate layer with colour index 3. A missing Plate or Stru entry throws
            /// KeyNotFoundException.
            /// </summary>
            internal Line[] GetAreaLines(Dictionary<ElvClass, ElvLine> elvLines)
            {
                var pLine = elvLines[ElvClass.Plate];
                var bLine = elvLines[ElvClass.Stru];
                return new Line[]
                {
                    new Line{StartPoint = pLine.Line.StartPoint,EndPoint = bLine.Line.StartPoint,Layer = pLine.Layer,ColorIndex = 3},
                    new Line{StartPoint = pLine.Line.EndPoint,EndPoint = bLine.Line.EndPoint,Layer = pLine.Layer,ColorIndex = 3}
                };
            }
            /// <summary>
            /// Builds six dimension lines by offsetting the left, right and down lines. Level 2
            /// sits SecondDimDist + ThirdDimDist away and level 3 sits ThirdDimDist away; the right
            /// and down offsets use the opposite sign to the left.
            /// </summary>
            internal void GetDicDpLine(SizeSet size)
            {
                GetUpLine();
                var downLine = GetDownLine();
                var l1 = GetLeftLine();
                var r1 = GetRightLine();
                try
                {
                    // Takes the cvo assist lines of the dictionary's last floor entry. When that
                    // entry is absent its Value is null, SelectMany throws, and the empty catch
                    // keeps the original downLine.
                    var cvoLines = DicFloorCvos.LastOrDefault().Value
                        .SelectMany(d => d.AssistLine)
                        .ToList();
                    if (cvoLines.Count > 0)
                    {
                        // The down line is lowered to the lowest assist-line endpoint when that is
                        // lower. For example, downLine at Y = -500 and an endpoint at Y = -800
                        // move it to Y = -800.
                        var miny = Math.Min(cvoLines.SelectMany(d => new List<Point3d> { d.StartPoint, d.EndPoint })
                            .Min(d => d.Y), downLine.StartPoint.Y);
                        downLine = new LineSegment3d(new Point3d(downLine.StartPoint.X, miny, 0),
                            new Point3d(downLine.EndPoint.X, miny, 0));
                    }
                }
                catch
                {
                }
                DicDpDims = new Dictionary<DP, DimLinePts>
                {
                    {  DP.L2, new DimLinePts(l1.GetOffsetCurve(size.SecondDimDist + size.ThirdDimDist) ) },
                    {  DP.L3, new DimLinePts(l1.GetOffsetCurve(size.ThirdDimDist) ) },
                    {  DP.R2, new DimLinePts(r1.GetOffsetCurve(-size.SecondDimDist - size.ThirdDimDist)) },
                    {  DP.R3, new DimLinePts(r1.GetOffsetCurve(- size.ThirdDimDist) )},
                    {  DP.D2, new DimLinePts(downLine.GetOffsetCurve(-size.SecondDimDist - size.ThirdDimDist)) },
                    {  DP.D3, new DimLinePts(downLine.GetOffsetCurve(-size.ThirdDimDist)) },
                };
            }
        }
        /// <summary>
        /// Offsets in the XY plane with extended ends and returns the first resulting curve cast to
        /// T, or null when the offset gives no curve or a curve of another type.
        /// </summary>
        internal static T GetOffsetCurve<T>(this T curve, double distance) where T : Curve3d
            => curve.GetTrimmedOffset(distance, Vector3d.ZAxis, OffsetCurveExtensionType.Extend).FirstOrDefault() as T;
        #endregion
    }
}
