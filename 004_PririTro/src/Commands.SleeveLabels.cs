/*
 * Refreshes, deletes, reviews and shows the info blocks attached to sleeve blocks in the current
 * drawing. RCUpdate reads each selected sleeve's XData and dynamic properties and works out its
 * code from the shared TaoguanArgs tables. It then either moves and refreshes the info block
 * linked to it, or inserts a new one. The link is the sleeve's handle, stored as RCHandle XData on
 * the info block. RCDelete erases only the info blocks, RCReview opens a modal dialog, and
 * ShowRCArgs reports one sleeve's stored XData in a message box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Colors;
using DotNetARX;
using static Authen.ServerArgs;
using static PririTro.TaoguanArgs;
using system = System;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;
using Exception = ZwSoft.ZwCAD.Runtime.Exception;


namespace PririTro
{
    public partial class Commands : IExtensionApplication
    {
        /// <summary>
        /// 套管更新
        /// </summary>
        [CommandMethod("RCUpdate", CommandFlags.UsePickSet)]
        public void RCUpdate()
        {
            // The command stops silently if the login or permission check fails.
            if (!LoginAndCheckPower(SydaNor.套管工具, true)) return;

            var acadApp = Application.DocumentManager;
            string[] standardBlockName = TaoguanArgs.blockRCInfos;
            // This angle is passed to every newly inserted info block so it lines up with the
            // current UCS.
            double ucsAngle = acadApp.MdiActiveDocument.Database.GetUcsAngle();
            // These calls fill the static TaoguanArgs tables; they must run before
            // listBlockNameData is read below and at the type and unit lookups.
            TaoguanTools.GetXRoot();
            TaoguanTools.GetRCBlockNameData(null);
            string[] autocadNames = TaoguanArgs.listBlockNameData.Select(d => d.BlockName).ToArray();

            Document acDoc = acadApp.MdiActiveDocument;
            Database acCurDb = acDoc.Database;
            Editor acEd = acDoc.Editor;
            using (acDoc.LockDocument())
            using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
            {
                var rcBlockRefs = acCurDb.GetSelectionOfBlockRefs("选择需要更新的套管", autocadNames);
                // Returning here leaves the transaction uncommitted, so nothing in the drawing
                // changes.
                if (rcBlockRefs.Count() == 0) { acEd.WriteMessage("\n未选中套管。"); return; }

                // Existing info blocks are collected once, before any sleeve is processed; this
                // list is later searched for RCHandle links and shrunk as links are consumed.
                var newRefs = acCurDb.GetBlockRefsInCurrentSpace(standardBlockName);
                List<RcData> sysInfos = new List<RcData>();
                List<rcCodeData> rcCodeList = new List<rcCodeData>();
                // Every sleeve in the current space is scanned, not only the selected ones, so
                // codes already in use in the drawing also take part in the code lookup.
                foreach (var autocadRc in acCurDb.GetBlockRefsInCurrentSpace(autocadNames))
                {
                    var isMyStandardRc = autocadRc.ObjectId.GetXDataValue("代号") != "自定义" && autocadRc.ObjectId.GetXDataValue("代号") != "";
                    if (isMyStandardRc)
                    {
                        sysInfos.Add(TaoguanTools.GetRCStatus(autocadRc.ObjectId));
                    }
                }
                // Counts selected sleeves whose code XData is empty; they are skipped and reported
                // once at the end.
                int customRcCount = 0;
                foreach (BlockReference blockRC in rcBlockRefs)
                {
                    ObjectId objId = blockRC.ObjectId;
                    string rcType = objId.GetDynBlockValue("类型") ?? objId.GetXDataValue("类型");
                    string rcSize = objId.GetXDataValue("尺寸");
                    string code = objId.GetXDataValue("代号");
                    string subject = objId.GetXDataValue("专业");
                    string area = objId.GetXDataValue("地区");
                    string detail = objId.GetXDataValue("大样");
                    // The value "顶板厚" is kept as text; any other wall thickness is rounded away
                    // from zero, so 249.5 becomes "250".
                    var wallWidth = (blockRC.ObjectId.GetDynBlockValue("墙厚") == "顶板厚") ? "顶板厚" : Math.Round(Convert.ToDouble(blockRC.ObjectId.GetDynBlockValue("墙厚")), 0, MidpointRounding.AwayFromZero).ToString();

                    if (subject == "电气")
                    {
                        detail = objId.GetDynBlockValue("大样");
                        // For electrical sleeves the type becomes the table Type matching this
                        // block name and attribute, followed by the detail, so it can match the
                        // code table's Type field.
                        rcType = listBlockNameData.Where(d => d.BlockName == blockRC.GetBlockName() && d.Attribute == rcType).Select(x => x.Type).FirstOrDefault() + detail;
                    }
                    if (code != "")
                    {
                        if (blockRC.IsDynamicBlock)
                        {
                            if (acCurDb.GetDynPropsInBlock(blockRC.GetBlockName(), false).Keys.Contains("尺寸"))
                            {
                                // The oil-mesh dust filter opening builds its size from two
                                // properties, for example length 600 and height 400 give
                                // "600x400".
                                rcSize = rcType == "油网滤尘器预留洞" ? objId.GetDynBlockValue("长度") + "x" + objId.GetDynBlockValue("高度") : objId.GetDynBlockValue("尺寸");
                            }
                            else
                            {
                                rcSize = objId.GetXDataValue("尺寸");
                            }
                            TaoguanTools.RCCodeData(subject, area);//更新代号查询表
                            // The lookup list is rebuilt for every dynamic sleeve. It merges the
                            // subject and area code table just refreshed with the codes gathered
                            // from the drawing, and is ordered by code.
                            rcCodeList = TaoguanArgs.listSubjectCodeData.Select(x => new rcCodeData
                            {
                                Code = x.Code,
                                Size = x.Size,
                                Type = x.Type,
                                Detail = x.Detail
                            }).Concat(sysInfos.Select(x => new rcCodeData
                            {
                                Code = x.Code,
                                Size = x.Size,
                                Type = x.Type,
                                Detail = x.Detail
                            })).Distinct().OrderBy(d => d.Code).ToList();
                            // A code is reassigned only when type, size and detail all match an
                            // entry; otherwise the sleeve keeps the code it already had.
                            var curCode = rcCodeList.Where(d => d.Type == rcType && d.Size == rcSize && d.Detail == detail).Select(d => d).FirstOrDefault();
                            if (curCode != null)
                            {
                                code = curCode.Code;
                            }
                        }
                        objId.AddXData("类型", rcType);
                        objId.AddXData("尺寸", rcSize);
                        objId.AddXData("代号", code);
                        // A rounded wall thickness of "0" is stored as an empty value.
                        objId.AddXData("墙厚", wallWidth == "0" ? "" : wallWidth);
                        var att = objId.GetDynBlockValue("类型")??"";
                        // The unit comes from the block-name table row matching this block and its
                        // 类型 property; it is null if no row matches.
                        objId.AddXData("单位", listBlockNameData.Where(d=>d.BlockName == blockRC.GetBlockName() && d.Attribute == att).Select(x=>x.Unit).FirstOrDefault());
                        // Passed only when a new info block is inserted: the code attribute is
                        // filled and the level is marked as custom.
                        var dynInfo = new Dictionary<string, string>()
                        {
                            {"代号",code },
                            {"标高", "自定义" },
                        };

                        // An info block whose RCHandle equals this sleeve's handle is already
                        // linked, so it is refreshed instead of a second one being added.
                        if (newRefs.Select(d => d.ObjectId.GetXDataValue("RCHandle")).ToList().Contains(blockRC.Handle.ToString()))
                        {
                            for (int i = newRefs.Count() - 1; i >= 0; i--)//倒序循环遍历，防止删除对象后报错
                            {
                                if (blockRC.Handle.ToString() == newRefs[i].ObjectId.GetXDataValue("RCHandle"))
                                {//更新
                                    // The existing info block is shifted so its insertion point
                                    // lands on the sleeve; its own offsets and scale are left as
                                    // they were.
                                    newRefs[i].Move(newRefs[i].Position, blockRC.Position);
                                    newRefs[i].ObjectId.UpdateAttributesInBlock(new Dictionary<string, string>()
                                    {
                                        { "代号",code}
                                    });
                                    TaoguanTools.ConvertInfo(newRefs[i].ObjectId, blockRC);
                                    newRefs.Remove(newRefs[i]);

                                    // Any further info blocks still linked to the same sleeve are
                                    // erased, leaving one per sleeve.
                                    foreach (var attBlockRef in newRefs)
                                    {
                                        if (attBlockRef.ObjectId.GetXDataValue("RCHandle") == blockRC.Handle.ToString())
                                        {
                                            attBlockRef.ObjectId.Erase();//删除属性块
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                        else
                        {//添加
                            string oldX = objId.GetXDataValue("坐标X");
                            string oldY = objId.GetXDataValue("坐标Y");
                            // An earlier label offset and X scale, when stored on the sleeve, let
                            // the new info block reproduce that layout.
                            string oldScale = objId.GetXDataValue("比例X");
                            // The scale setting has its first two characters dropped, so the
                            // default "1:150" yields 150.
                            int bili = Convert.ToInt16(ReadIniValue("套管", "比例", "1:150").Substring(2));
                            // HVAC sleeves get the blockRCInfo definition; every other subject
                            // gets blockRCInfoMi.
                            string blockname = subject == "暖通" ? blockRCInfo : blockRCInfoMi;
                            var objIdNew = CommonTools.ImportAndAddTaoguan(acCurDb, blockname, new Scale3d(bili), ucsAngle,dynInfo, blockRC.Position, false);
                            BlockReference newRef = objIdNew.GetObject(OpenMode.ForWrite) as BlockReference;
                            if (oldX != "" && oldY != "" && oldScale != "")
                            {
                                objIdNew.SetDynBlockValue("Position1 X", Convert.ToDouble(oldX));
                                objIdNew.SetDynBlockValue("Position1 Y", Convert.ToDouble(oldY));
                                // Only the X scale carries the stored factor; for example a stored
                                // 1.5 at scale 150 gives X 225, with Y and Z at 150.
                                newRef.ScaleFactors = new Scale3d(Convert.ToDouble(oldScale) * bili, bili, bili);
                            }
                            else
                            {
                                // Without stored layout the label offset comes from the INI file,
                                // defaulting to 1200 and 600.
                                objIdNew.SetDynBlockValue("Position1 X", Convert.ToDouble(ReadIniValue("套管", "X", "1200")));
                                objIdNew.SetDynBlockValue("Position1 Y", Convert.ToDouble(ReadIniValue("套管", "Y", "600")));
                                if (ReadIniValue("套管", "方向", "右") == "左")
                                {
                                    // A direction of "左" flips the label through the LeftRight
                                    // property; any other value keeps the default.
                                    objIdNew.SetDynBlockValue("LeftRight", (short)1);
                                }
                            }
                            // Storing the sleeve handle creates the link that the RCHandle check
                            // above finds on the next run.
                            objIdNew.AddXData("RCHandle", blockRC.Handle.ToString());
                            TaoguanTools.ConvertInfo(objIdNew, blockRC);
                        }
                    }
                    else
                    {
                        customRcCount++;
                    }
                }
                if (customRcCount != 0)
                {
                    acEd.WriteMessage("\n有" + customRcCount.ToString() + "个套管不包含标注标注信息，被忽略。");
                }

                // Committing before the queued commands ensures attsync sees the updated blocks.
                acTrans.Commit();
                // SendStringToExecute runs after this command returns; "n" and then a block name
                // have attsync resynchronise the attributes of that definition by name.
                acDoc.SendStringToExecute("attsync" + "\n" + "n" + "\n" + blockRCInfo + "\n", true, false, false);
                acDoc.SendStringToExecute("attsync" + "\n" + "n" + "\n" + blockRCInfoMi + "\n", true, false, false);
            }
        }

        /// <summary>
        /// 删除套管
        /// </summary>
        [CommandMethod("RCDelete", CommandFlags.UsePickSet)]
        public void RCDelete()
        {
            if (!LoginAndCheckPower(SydaNor.套管工具, true)) return;

            Document acDoc = Application.DocumentManager.MdiActiveDocument;

            using (acDoc.LockDocument())
            {
                Database acCurDb = acDoc.Database;
                using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
                {
                    // Any block references may be picked; the name filter below decides which ones
                    // are removed.
                    var rcBlockRefs = acCurDb.GetSelection<BlockReference>("选择套管");

                    foreach (var rcBlockRef in rcBlockRefs)
                    {
                        // Only the two info block definitions are erased; selected sleeves
                        // themselves are left untouched.
                        if (rcBlockRef.GetBlockName() == blockRCInfo || rcBlockRef.GetBlockName() == blockRCInfoMi)
                        {
                            rcBlockRef.ObjectId.Erase();
                        }
                    }

                    acTrans.Commit();
                }
            }
        }

        /// <summary>
        /// 审查套管
        /// </summary>
        [CommandMethod("RCReview", CommandFlags.UsePickSet)]
        public void RCReview()
        {
            if (!LoginAndCheckPower(SydaNor.套管工具, true)) return;

            Document acDoc = Application.DocumentManager.MdiActiveDocument;
            using (acDoc.LockDocument())
            {
                // The document stays locked while the modal dialog is open, so the dialog can edit
                // the drawing.
                Application.ShowModalDialog(new PririTro.Taoguan.RCReview());
            }
        }

        /// <summary>
        /// 查看套管详细参数
        /// </summary>
        [CommandMethod("ShowRCArgs", CommandFlags.UsePickSet)]
        public void ShowRCArgs()
        {
            // This command only requires a login, not the sleeve-tool permission checked by the
            // other commands.
            if (!LogIn(true, true)) return;

            Document acDoc = Application.DocumentManager.MdiActiveDocument;
            using (acDoc.LockDocument())
            {
                var acCurDb = acDoc.Database;
                using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
                {
                    // The block-name table must be loaded first, because the selection filter is
                    // built from it.
                    TaoguanTools.GetRCBlockNameData(null);
                    var rcBlockRef = acCurDb.GetSelectionOfBlockRefs("选择一个套管", TaoguanArgs.listBlockNameData.Select(d => d.BlockName).ToArray());
                    if (rcBlockRef.Count() == 0) { return; }
                    // An empty selection ends quietly, while more than one sleeve shows a warning
                    // and nothing else.
                    if (rcBlockRef.Count() != 1)
                    {
                        MessageBox.Show("只能选择一个套管！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    var rc = rcBlockRef.First();
                    ObjectId rcObjId = rc.ObjectId;
                    string subject = rcObjId.GetXDataValue("专业");
                    string type = rcObjId.GetXDataValue("类型");
                    string size = rcObjId.GetXDataValue("尺寸");
                    string detail = rcObjId.GetXDataValue("大样");
                    string code = rcObjId.GetXDataValue("代号");
                    string level = rcObjId.GetXDataValue("标高");
                    string area = rcObjId.GetXDataValue("地区");
                    string wallWidth = rcObjId.GetXDataValue("墙厚");
                    // Subject, area and wall thickness alone do not count as information; at least
                    // one of the five listed fields must be non-empty.
                    if (type != "" || size != "" || detail != "" || code != "" || level != "")
                    {
                        string layer = rc.Layer;
                        MessageBox.Show(subject + layer + "图层套管详细参数" + "\n\n 类型：\t" + type + "\n\n 管径：\t" + size + "\n\n 大样：\t" + detail + "\n\n 代号：\t" + code + "\n\n 标高：\t" + level + "\n\n 墙厚：\t" + wallWidth + "\n\n 地区：\t" + area, "套管参数");
                    }
                    else
                    {
                        MessageBox.Show("该套管未设置信息。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }
    }
}
