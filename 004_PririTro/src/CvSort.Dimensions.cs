/*
 * Merges the dimension lines gathered for each floor so that nearby parallel dimensions collapse
 * into one, and reports failures through the error interface. SortDim reads Content.DicFloorCvos,
 * groups each floor's dims by angle and sorts them left to right. Each dim then either folds its
 * points into a close line already in Content.DicDpDims or merges with its neighbours, and the
 * survivors go to Content.DicCvoDims under the floor key. An exception is recorded in Errors and
 * ErrorIds, which GetError and GetErrorIds expose.
 */
#define Debug
using Authen;
using DotNetARX;
using System;
using System.Collections.Generic;
using System.Linq;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace PririTro
{
    internal static partial class CvTools
    {
        #region CvSort
        /// <summary>
        /// 图纸整理
        /// </summary>
        internal partial class CvSort : ICvError
        {
            #region Const

            #endregion

            #region Internal Propertys

            #endregion

            #region Private Propertys

            #endregion

            #region Private Methods

            /// <summary>
            /// 整理标注
            /// </summary>
            private void SortDim()
            {
                // Any exception during merging is caught so that it is recorded against the
                // section line.
                try
                {
                    #region 把数据组织成指定高度指定角度的数据形式
                    // Builds floor key → angle → dims sorted by start X, so each dim is compared
                    // only with the dims to its right.
                    var groupByHeight = Content.DicFloorCvos.ToDictionary(fe => fe.Key, fe => fe.Value.SelectMany(fc => fc.Dims)
                        .GroupBy(d => d.Angle)
                        .ToDictionary(d => d.Key, d => d.ToList().OrderBy(l => l.Line.StartPoint.X).ToList()));

                    for (int i = 0; i < groupByHeight.Count(); i++)
                    {
                        var keyValuePair = groupByHeight.ElementAt(i);
                        // The floor's result list is replaced, so a second run for the same floor
                        // drops what was stored before.
                        Content.DicCvoDims[keyValuePair.Key] = new List<DimLinePts>();

                        for (int j = 0; j < keyValuePair.Value.Count(); j++)
                        {
                            var kvp = keyValuePair.Value.ElementAt(j);

                            // Collected once per angle group, so every dim of the group is tested
                            // against the same set of existing lines.
                            var alreadys = Content.DicDpDims.Where(
                                d => d.Value.Angle == kvp.Key)
                                .ToList(); //已经添加在DicDpDims中的直线
                            for (int k = 0; k < kvp.Value.Count(); k++)
                            {
                                var dp = kvp.Value.ElementAt(k);
                                if (alreadys.Count > 0)
                                {
                                    // Candidates are existing lines within FrameDimDist, closest
                                    // first; the dim's points go to the closest one and the dim
                                    // itself is not kept.
                                    var already =
                                        alreadys.Where(
                                            d =>
                                                d.Value.Line.GetDistanceTo(dp.Line.GetLine()) <=
                                                Frame.Size.FrameDimDist).OrderBy(
                                            d => d.Value.Line.GetDistanceTo(dp.Line.GetLine())).ToList();
                                    if (already.Count > 0)
                                    {
                                        Content.DicDpDims[already.FirstOrDefault().Key].Pts.AddRange(dp.Pts);
                                        continue;
                                    }
                                }

                                // The last dim has no neighbour to its right to merge with, so it
                                // is kept as it is.
                                if (k == kvp.Value.Count() - 1)
                                {
                                    Content.DicCvoDims[keyValuePair.Key].Add(dp);
                                    continue;
                                }

                                // Scans right from dp. Example with all dims within NextDimDist: A
                                // length 5, B length 3, C length 8; A absorbs B's points, then A's
                                // points pass into C, the outer loop resumes at C, and C, being
                                // last, is added.
                                for (int l = k + 1; l < kvp.Value.Count(); l++)
                                {
                                    var next = kvp.Value.ElementAt(l);
                                    bool isnext = false;
                                    if (kvp.Key == 0)
                                    {
                                        if (next.Line.GetDistanceTo(dp.Line) > Frame.Size.NextDimDist)
                                            isnext = true;
                                    }
                                    else
                                    {
                                        if (next.Line.GetDistanceTo(dp.Line.GetLine()) > Frame.Size.NextDimDist)
                                            isnext = true;
                                    }

                                    // A gap wider than NextDimDist ends the run: dp is kept, and k
                                    // = l - 1 plus the outer increment resumes at next.
                                    if (isnext)
                                    {
                                        Content.DicCvoDims[keyValuePair.Key].Add(dp);
                                        k = l - 1;
                                        break;
                                    }

                                    // When next is at least as long, dp's points move into next
                                    // and dp is dropped; the outer loop resumes at next, which now
                                    // carries both sets of points.
                                    if (dp.GetLength() <= next.GetLength())
                                    {
                                        //下一根直线比当前直线大
                                        kvp.Value[l].Pts.AddRange(dp.Pts);
                                        k = l - 1;
                                        break;
                                    }

                                    //当前直线比下一根大
                                    kvp.Value[k].Pts.AddRange(next.Pts);
                                    // dp has absorbed next; if next was the last dim, dp is kept
                                    // and k = l ends the outer loop, otherwise the scan goes on to
                                    // the dim after next.
                                    if (l == kvp.Value.Count() - 1)
                                    {
                                        Content.DicCvoDims[keyValuePair.Key].Add(dp);
                                        k = l;
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                }
                catch (Exception e)
                {
                    // The section id appears twice, in the same "id - id" form as the other error
                    // messages.
                    Errors.Add(Source.SectionLine.SectionId + " - " + Source.SectionLine.SectionId + " 整理标注出错。" + e.Message);
                    ErrorIds.Add(Source.SectionLine.ObjectId);
                }

            }
            #endregion

            #region ICvError Method
            public List<ObjectId> GetErrorIds()
            {
                return ErrorIds;
            }

            public string GetError()
            {
                // An empty string means no error was recorded.
                if (Errors.Count == 0)
                    return string.Empty;

                // Messages are joined with semicolons and a fixed suffix marks them as coming from
                // the sort step.
                return String.Join(";", Errors.ToArray()) + "(图形整理错误)";
            }
            #endregion
        }


        #endregion
    }
}
