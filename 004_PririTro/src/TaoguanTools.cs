/*
 * Classifies the drawing's blocks against an XML catalog that is shared by all callers. The static
 * constructor calls GetXRoot to download the catalog and cache it in TaoguanArgs.xRoot.
 * GetRCBlockNameData and RCCodeData then fill TaoguanArgs.listBlockNameData and
 * listSubjectCodeData from it, and GetRCStatus matches a block's dynamic properties and XData
 * against those lists. CheckRC colors an info block whose status holds "自定义", GetRCInfoBlock pairs
 * info blocks with their source block by stored handle, and ConvertInfo copies the source's XData
 * onto the info block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using System.Windows.Forms;
using Drawing = System.Drawing;
using System.Xml.Linq;
using System.Net.Http;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.EditorInput;
using System.Reflection;
using DotNetARX;

namespace PririTro
{
    static class TaoguanTools
    {
        /// <summary>
        /// Runs once before the class is first used, so the catalog is fetched before any other
        /// member reads xRoot.
        /// </summary>
        static TaoguanTools()
        {
            GetXRoot();
        }

        internal static void GetXRoot()
        {
            // Downloads only when nothing is cached. A failed download leaves xRoot null, so a
            // later call tries again, while the methods that walk xRoot throw until a download
            // succeeds.
            if (TaoguanArgs.xRoot == null)
            {
                if (Authen.Cmds.DownloadFile(TaoguanArgs.xmlRC, Authen.ServerArgs.taoguanTempFolder, out string path_out))
                    TaoguanArgs.xRoot = XElement.Load(path_out);
                else TaoguanArgs.xRoot = null;
            }
        }

        // 获取套管信息
        internal static TaoguanArgs.RcData GetRCStatus(this ObjectId id)
        {
            var db = HostApplicationServices.WorkingDatabase;
            var block = id.GetObject(OpenMode.ForRead) as BlockReference;

            // Each field comes from dynamic block properties, the block's XData or the two catalog
            // lists. If the lists are not loaded, every catalog lookup yields null.
            TaoguanArgs.RcData rcData = new TaoguanArgs.RcData();
            var dicBrefProperty = BlockTools.GetDynPropsInBlock(db, BlockTools.GetBlockName(block), false);
            rcData.HasDynType = dicBrefProperty.Keys.Contains("类型");
            rcData.HasDynSize = dicBrefProperty.Keys.Contains("尺寸");
            rcData.IsDynBlock = block.IsDynamicBlock;
            rcData.Subject = XDataTools.GetXDataValue(id, "专业");
            rcData.City = XDataTools.GetXDataValue(id, "地区");
            rcData.Elevation = XDataTools.GetXDataValue(id, "标高");

            var subjectSingle = new TaoguanArgs.RcData();
            // Blocks of other subjects read their values from dynamic properties. "给排水" blocks
            // keep type and size in XData and get their thickness from the block's scale.
            if (rcData.Subject != "给排水")
            {
                string thickness = BlockTools.GetDynBlockValue(block.ObjectId, "墙厚") == "顶板厚" ? "顶板厚" : Math.Round(Convert.ToDouble(BlockTools.GetDynBlockValue(block.ObjectId, "墙厚")), 0, MidpointRounding.AwayFromZero).ToString();
                rcData.Thickness = thickness == "0" ? "" : thickness;
                string blockName = BlockTools.GetBlockName(block);
                string type_attribute = BlockTools.GetDynBlockValue(id, "类型") ?? "";
                // The type is taken from the first catalog row with this block name and "类型"
                // value. With no match it stays null, and the size switch falls to its default
                // case.
                string type = TaoguanArgs.listBlockNameData.Where(d => d.BlockName == blockName && d.Attribute == type_attribute).Select(x => x.Type).FirstOrDefault();
                rcData.Type = type;
                string detail = XDataTools.GetXDataValue(id, "大样");
                if (rcData.Subject == "电气")
                {
                    detail = BlockTools.GetDynBlockValue(id, "大样");
                    rcData.Type = TaoguanArgs.listBlockNameData.Where(d => d.BlockName == blockName && d.Attribute == type_attribute).Select(x => x.Type).FirstOrDefault() + detail;
                }

                string size = String.Empty;
                // Two types build a composite size. The first uses "长度"x"高度". The second uses
                // "尺寸"x"高度" when the attribute is "矩形" and "D" plus "尺寸" otherwise, so 500 and 300
                // give "500x300" and a round 200 gives "D200". All other types use "尺寸" alone.
                switch (type)
                {
                    case "油网滤尘器预留洞":
                        size = BlockTools.GetDynBlockValue(block.ObjectId, "长度") + "x" + BlockTools.GetDynBlockValue(block.ObjectId, "高度");
                        break;
                    case "风管穿墙预留洞":
                        if (type_attribute == "矩形")
                            size = BlockTools.GetDynBlockValue(block.ObjectId, "尺寸") + "x" + BlockTools.GetDynBlockValue(block.ObjectId, "高度");
                        else size = "D" + BlockTools.GetDynBlockValue(block.ObjectId, "尺寸");
                        break;
                    default: size = BlockTools.GetDynBlockValue(block.ObjectId, "尺寸"); break;
                }
                rcData.Size = size;

                if (rcData.Subject == "电气")
                {
                    subjectSingle = TaoguanArgs.listSubjectCodeData.Where(d => d.Type == rcData.Type && d.Size == rcData.Size && d.Detail == detail).Select(d => d).FirstOrDefault();
                }
                else
                    subjectSingle = TaoguanArgs.listSubjectCodeData.Where(d => d.Type == rcData.Type && d.Size == rcData.Size && d.Detail == detail).Select(d => d).FirstOrDefault();

                // A catalog row matching type, size and detail supplies the code and detail.
                // Otherwise the stored "代号" is kept, unless it is a known catalog code, in which
                // case the code becomes "自定义".
                if (subjectSingle != null)
                {
                    rcData.Code = subjectSingle.Code;
                    rcData.Detail = subjectSingle.Detail;
                }
                else
                {
                    if (TaoguanArgs.listSubjectCodeData.Select(d => d.Code).ToList().Contains(XDataTools.GetXDataValue(id, "代号")))
                    {
                        rcData.Code = "自定义";
                    }
                    else rcData.Code = XDataTools.GetXDataValue(id, "代号");

                    if (rcData.Subject == "电气")
                    {
                        rcData.Detail = BlockTools.GetDynBlockValue(id, "大样");
                    }
                    else rcData.Detail = XDataTools.GetXDataValue(id, "大样");
                }
            }
            else
            {
                rcData.Type = XDataTools.GetXDataValue(id, "类型");
                rcData.Size = XDataTools.GetXDataValue(id, "尺寸");

                // Thickness is looked up by the exact X scale factor, in the table picked by "150"
                // or "100" in the block name; "150" is tested first. A scale missing from the
                // table gives "自定义", a "db" name gives "顶板厚", and any other name leaves Thickness
                // unset.
                if (BlockTools.GetBlockName(block).Contains("150"))
                {
                    if (TaoguanArgs.dicScaleToLength150.Keys.Contains(block.ScaleFactors.X))
                    {
                        rcData.Thickness = TaoguanArgs.dicScaleToLength150[block.ScaleFactors.X];
                    }
                    else rcData.Thickness = "自定义";
                }
                else if (BlockTools.GetBlockName(block).Contains("100"))
                {
                    if (TaoguanArgs.dicScaleToLength100.Keys.Contains(block.ScaleFactors.X))
                    {
                        rcData.Thickness = TaoguanArgs.dicScaleToLength100[block.ScaleFactors.X];
                    }
                    else rcData.Thickness = "自定义";
                }
                else if (BlockTools.GetBlockName(block).Contains("db"))
                {
                    rcData.Thickness = "顶板厚";
                }

                subjectSingle = TaoguanArgs.listSubjectCodeData.Where(d => d.Type == rcData.Type && d.Size == rcData.Size && d.Detail == XDataTools.GetXDataValue(id, "大样")).Select(d => d).FirstOrDefault();

                if (subjectSingle != null)
                {
                    rcData.Code = subjectSingle.Code;
                    // On a match, the detail is the first catalog detail for the type alone, which
                    // can differ from the detail used in the match.
                    rcData.Detail = TaoguanArgs.listSubjectCodeData.Where(d => d.Type == rcData.Type).Select(x => x.Detail).FirstOrDefault();
                }
                else
                {
                    rcData.Code = XDataTools.GetXDataValue(id, "代号");
                    rcData.Detail = XDataTools.GetXDataValue(id, "大样");
                }
            }
            rcData.Remark = XDataTools.GetXDataValue(id, "备注");
            return rcData;
        }
        // 检查隔栏管信息
        internal static void CheckRC(ObjectId blockRCId, ObjectId blockRCInfoId)
        {
            var blockRCInfo = blockRCInfoId.GetObject(OpenMode.ForWrite) as BlockReference;
            Dictionary<string, string> dicResult = new Dictionary<string, string> { };
            TaoguanArgs.RcData rcData = blockRCId.GetRCStatus();
            // Every public property of the status is turned into text, with null becoming empty,
            // so "自定义" in any field flags the info block.
            foreach (var p in rcData.GetType().GetProperties())
            {
                dicResult.Add(p.Name, p.GetValue(rcData, null) == null ? "" : p.GetValue(rcData, null).ToString());
            }

            if (dicResult.Values.Contains("自定义"))
            {
                // The info block is downgraded only on this path; otherwise it stays open for
                // write.
                blockRCInfo.ColorIndex = 6;
                blockRCInfo.DowngradeOpen();
            }
        }

        // 读取套管代号数据
        internal static void RCCodeData(string subject, string city)
        {
            TaoguanArgs.listSubjectCodeData.Clear();
            // Walks xRoot > subject > "套管代号" > city > type element > code element. Each row takes
            // its code from the element name and its size from the element text. A missing level
            // throws, and so does a missing "大样" or "备注" attribute, or a missing "标高" outside
            // "给排水". The list is cleared first, so it holds one subject and city at a time.
            var subjectXEle = (from d in TaoguanArgs.xRoot.Elements() where d.Name.ToString() == subject select d).FirstOrDefault();
            var typeXEle = (from d in subjectXEle.Elements() where d.Name.ToString() == "套管代号" select d).FirstOrDefault();
            var cityXEle = (from d in typeXEle.Elements() where d.Name.ToString() == city select d).FirstOrDefault();
            foreach (var d1 in cityXEle.Elements())
            {
                foreach (var x in d1.Elements())
                {
                    TaoguanArgs.RcData srl = new TaoguanArgs.RcData
                    {
                        Subject = subject,
                        City = city,
                        Code = x.Name.ToString(),
                        Size = x.Value,
                        Type = XmlReplace(d1.Name.ToString()),
                        Detail = d1.Attribute("大样").Value,
                        Remark = d1.Attribute("备注").Value,
                    };
                    if (subject != "给排水")
                    {
                        srl.Elevation = x.Attribute("标高").Value;
                    }
                    TaoguanArgs.listSubjectCodeData.Add(srl);
                }
            }
        }
        // 获取专业标注信息
        internal static void GetRCBlockNameData(string subject = null)
        {
            // Rows come from subject > "套管块名" > type element > block-name element. A subject
            // limits the walk to that subject, while null loads every subject. Any missing
            // attribute throws.
            TaoguanArgs.listBlockNameData.Clear();
            if (subject != null)
            {
                foreach (XElement d1 in TaoguanArgs.xRoot.Elements())
                {
                    if (d1.Name.ToString() == subject)
                    {
                        foreach (XElement d2 in d1.Elements())
                        {
                            if (d2.Name.ToString() == "套管块名")
                            {
                                foreach (XElement d3 in d2.Elements())
                                {
                                    foreach (XElement d4 in d3.Elements())
                                    {
                                        TaoguanArgs.rcBlockNameData blockNameData = new TaoguanArgs.rcBlockNameData
                                        {
                                            Subject = d1.Name.ToString(),
                                            Type = d3.Name.ToString(),
                                            BlockName = d4.Value.Replace("VALVE", "$VALVE$"),
                                            Image = d3.Attribute("图片").Value,
                                            Unit = d3.Attribute("单位").Value,
                                            Attribute = d4.Attribute("属性").Value,
                                        };
                                        TaoguanArgs.listBlockNameData.Add(blockNameData);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                foreach (XElement d1 in TaoguanArgs.xRoot.Elements())
                {
                    foreach (XElement d2 in d1.Elements())
                    {
                        if (d2.Name.ToString() == "套管块名")
                        {
                            foreach (XElement d3 in d2.Elements())
                            {
                                foreach (XElement d4 in d3.Elements())
                                {
                                    TaoguanArgs.rcBlockNameData blockNameData = new TaoguanArgs.rcBlockNameData
                                    {
                                        Subject = d1.Name.ToString(),
                                        Type = d3.Name.ToString(),
                                        BlockName = d4.Value.Replace("VALVE", "$VALVE$"),
                                        Image = d3.Attribute("图片").Value,
                                        Unit = d3.Attribute("单位").Value,
                                        Attribute = d4.Attribute("属性").Value,
                                    };
                                    TaoguanArgs.listBlockNameData.Add(blockNameData);
                                }
                            }
                        }
                    }
                }
            }
        }
        internal static string XmlReplace(string xmlStr)
        {
            // Rewrites the "-A" to "-D" markers into the bracketed form; for example, "X-B"
            // becomes "X(B型)". Each Replace acts on every occurrence, not only at the end of the
            // string.
            xmlStr = xmlStr.Replace("-A", "(A型)").Replace("-B", "(B型)").Replace("-C", "(C型)").Replace("-D", "(D型)");
            return xmlStr;
        }

        // 套管信息转换
        internal static TaoguanArgs.RcData ConvertCode(string type, string size, List<TaoguanArgs.RcData> listCodeData)
        {
            // Returns the first row matching both type and size, or null if there is none; the
            // detail is not compared.
            var codeService = from d in listCodeData
                              where d.Type == type && d.Size == size
                              select d;
            return codeService.FirstOrDefault();
        }
        internal static BlockReference GetRCInfoBlock(BlockReference blockRC, List<BlockReference> listRCInfoBlocks)
        {
            foreach (var d in listRCInfoBlocks)
            {
                try
                {
                    // An info block is paired with its source by the handle stored under
                    // "RCHandle". An error reading one block's XData skips that block, and null
                    // means no pair was found.
                    if (XDataTools.GetXDataValue(d.ObjectId, "RCHandle") == blockRC.ObjectId.Handle.ToString())
                    {
                        return d;
                    }
                }
                catch { }
            }
            return null;
        }
        internal static void ConvertInfo(ObjectId infoId, BlockReference blockRC)
        {
            // Copies nine XData keys one by one from the source block, then stores the source's
            // block name under "块名".
            XDataTools.AddXData(infoId, "专业", XDataTools.GetXDataValue(blockRC.ObjectId, "专业"));
            XDataTools.AddXData(infoId, "类型", XDataTools.GetXDataValue(blockRC.ObjectId, "类型"));
            XDataTools.AddXData(infoId, "尺寸", XDataTools.GetXDataValue(blockRC.ObjectId, "尺寸"));
            XDataTools.AddXData(infoId, "代号", XDataTools.GetXDataValue(blockRC.ObjectId, "代号"));
            XDataTools.AddXData(infoId, "标高", XDataTools.GetXDataValue(blockRC.ObjectId, "标高"));
            XDataTools.AddXData(infoId, "大样", XDataTools.GetXDataValue(blockRC.ObjectId, "大样"));
            XDataTools.AddXData(infoId, "备注", XDataTools.GetXDataValue(blockRC.ObjectId, "备注"));
            XDataTools.AddXData(infoId, "单位", XDataTools.GetXDataValue(blockRC.ObjectId, "单位"));
            XDataTools.AddXData(infoId, "墙厚", XDataTools.GetXDataValue(blockRC.ObjectId, "墙厚"));
            XDataTools.AddXData(infoId, "块名", BlockTools.GetBlockName(blockRC));
        }
    }
}
