/*
 * Registers drawing-editor commands that edit door and window block references picked from the
 * active drawing. Most commands check login or permission, lock the active document, open a
 * transaction, and collect block references whose names are in the DoorArgs lists. They then pass
 * each block to DoorTools helpers or a modal dialog and commit. EditDoorPara loads the door
 * catalogue into the static Cmds.allDoors once and reuses it on later runs. It finds a replacement
 * model by matching every catalogue field except the one being changed. An empty selection or a
 * cancelled prompt returns early, and the transaction is disposed without a commit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;

using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.DatabaseServices;
using DotNetARX;

using PririTro.Door;
using Authen;

using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace PririTro
{
    /// <summary>
    /// 命令名
    /// </summary>
    public partial class Commands : IExtensionApplication
    {
        //编辑门
        [CommandMethod("EditDoor", CommandFlags.Session)]
        public void EditDoor()
        {
            // If the login check fails, the command stops before touching the document.
            if (!LogIn(true, true))
                return;

            var doc = Application.DocumentManager.MdiActiveDocument; //Active Document
            // These are Session commands and run in application context, so the document must be
            // locked before its database is changed.
            using (doc.LockDocument())
            {
                var db = doc.Database; //Get The Database
                using (var tr = db.TransactionManager.StartTransaction()) //Get The Transaction
                {

                    // Only names in DoorArgs.blockDWs can be picked. The count decides the branch:
                    // zero means nothing was picked, and more than one is refused with a message
                    // box.
                    var blocks = db.GetSelectionOfBlockRefs("选择一个门窗", DoorArgs.blockDWs);
                    if (blocks.Count() == 0)
                    {
                        // Returning inside the using block disposes the transaction without
                        // Commit, so the drawing is left unchanged.
                        return;
                    }
                    else if (blocks.Count() != 1)
                    {
                        MessageBox.Show("只能选择一个门或窗！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else
                    {
                        var block = blocks.First();
                        var blockId = block.ObjectId;
                        // The block name picks the dialog. Names in blockRFDoors open AddRFDoor,
                        // names in blockRFDoors_Two open AddRFDoor_Two, and any other selectable
                        // name falls through to AddFHDoor. Each dialog is given only the ObjectId.
                        if (DoorArgs.blockRFDoors.Contains(block.GetBlockName()))
                        {
                            Application.ShowModalDialog(new AddRFDoor(blockId));
                        }
                        else if (DoorArgs.blockRFDoors_Two.Contains(block.GetBlockName()))
                        {
                            Application.ShowModalDialog(new AddRFDoor_Two(blockId));
                        }
                        else
                        {
                            Application.ShowModalDialog(new AddFHDoor(blockId));
                        }
                    }

                    tr.Commit(); //Commit The Transaction

                }


            }
        }


        ///<summary>
        ///  修改人防门的门槛类型、门宽、等级
        ///</summary>
        /// <remarks>
        /// </remarks>
        [CommandMethod("EditDoorPara", CommandFlags.Session)]

        public void EditDoorPara()
        {
            // The same login gate as EditDoor, checked before the catalogue is loaded or any
            // prompt is shown.
            if (!LogIn(true, true))
                return;

            var doc = Application.DocumentManager.MdiActiveDocument;
            var db = doc.Database;
            var ed = doc.Editor;
            Transaction tr;
            using (doc.LockDocument())
            {
                using (tr = db.TransactionManager.StartTransaction())
                {

                    #region InitializeAllDoors
                    // The catalogue is cached in the static Cmds.allDoors and fetched from the
                    // server only when it is null or empty. When the server returns nothing, every
                    // run refetches and then ends at the alert below.
                    if (Cmds.allDoors == null || Cmds.allDoors.Count == 0)
                    {
                        Cmds.allDoors = Authen.ServerArgs.GetRFDoors();
                    }
                    #endregion

                    #region start
                    if (Cmds.allDoors.Count != 0)
                    {

                        // The prompt text spells out the keyword list itself because
                        // AppendKeywordsToMessage is false. Pressing Enter takes the default M,
                        // which switches the threshold type.
                        var pko = new PromptKeywordOptions("\n请输入要改变的类型" + "[门槛类型(M)]/类型(T)/门宽(W)/等级(G)]<M>");
                        pko.Keywords.Add("M");
                        pko.Keywords.Add("T");
                        pko.Keywords.Add("W");
                        pko.Keywords.Add("G");
                        pko.Keywords.Default = "M";
                        pko.AppendKeywordsToMessage = false;
                        var pkr = ed.GetKeywords(pko);
                        // Failure lines for individual doors collect here, so all problems are
                        // shown together in one alert after the loop.
                        var sDoorInfo = string.Empty;
                        if (pkr.Status == PromptStatus.OK)
                        {
                            // width and grade stay 0 unless W or G was chosen. Each is read only
                            // inside its own switch case, so the zero never reaches a query.
                            var width = 0;
                            var grade = 0;
                            #region 确定门宽和门等级
                            if (pkr.StringResult == "W")
                            {
                                // The width is entered in decimetres and defaults to 15. It is
                                // later compared as a string with part [1] returned by
                                // GetDoorModelPara, so entering 15 matches models whose parsed
                                // part [1] is "15".
                                var pio = new PromptIntegerOptions("\n输入一个门宽尺寸（单位：分米）<15>："){ DefaultValue = 15, AppendKeywordsToMessage = false };

                                var pir = ed.GetInteger(pio);
                                if (pir.Status != PromptStatus.OK)
                                {
                                    return;
                                }
                                else
                                {
                                    width = pir.Value;
                                }
                            }
                            else if (pkr.StringResult == "G")
                            {
                                // The grade defaults to 15 and is compared directly with the
                                // catalogue Grade field.
                                var pio = new PromptIntegerOptions("\n输入一个人防门等级<15>："){ DefaultValue = 15, AppendKeywordsToMessage = false };

                                var pir = ed.GetInteger(pio);
                                if (pir.Status != PromptStatus.OK)
                                {
                                    return;
                                }
                                else
                                {
                                    grade = pir.Value;
                                }
                            }
                            #endregion

                            // Only blocks named in blockRFDoors can be picked here, so
                            // blockRFDoors_Two doors cannot be edited by this command.
                            var blocks = db.GetSelectionOfBlockRefs("选择人防门图块", true, DoorArgs.blockRFDoors).ToList();
                            if (blocks.Count() == 0)
                            {
                                return;
                            }
                            foreach (var block in blocks)
                            {
                                #region ChangeDB

                                // The model stored in the block's XData under "型号" is the key into
                                // the catalogue. The messages below instead print the block
                                // attribute of the same name.
                                var doorModel = block.ObjectId.GetXDataValue("型号");
                                var dbDoor = Cmds.allDoors.Where(d => d.Model == doorModel).FirstOrDefault();
                                if (dbDoor != null)
                                {
                                    Authen.RESTAPI.RFDoor para = null;
                                    var insteadPara = string.Empty;
                                    switch (pkr.StringResult)
                                    {
                                        case "T":
                                            // T only swaps between the genres 防护密闭门 and 密闭门. A
                                            // door of any other genre is reported and skipped with
                                            // continue, so no lookup is done for it.
                                            if (dbDoor.Genre != "防护密闭门" && dbDoor.Genre != "密闭门")
                                            {
                                                sDoorInfo += "\n" + block.ObjectId.GetAttributeInBlockReference("型号") + "的 [" + dbDoor.Genre + "] 无法修改。";
                                                continue;
                                            }
                                            else
                                            {
                                                // The target grade depends on the direction of the
                                                // swap. Going to 密闭门 looks for grade 0. Going to
                                                // 防护密闭门 looks for grade 15 when the code is 07FJ03,
                                                // and 6 otherwise. For example, a 密闭门 with code
                                                // 07FJ03 is replaced by a 防护密闭门 of grade 15.
                                                var grad = dbDoor.Genre == "防护密闭门" ? 0 : (dbDoor.Code == "07FJ03" ? 15 : 6);
                                                insteadPara = dbDoor.Genre == "防护密闭门" ? "密闭门" : "防护密闭门";
                                                // Parts [1] and [2] of the current model are
                                                // concatenated and must appear inside the target
                                                // model, which keeps the same size. If the parse
                                                // yields no parts, para stays null and the door is
                                                // reported as missing.
                                                var newDoorModelPara = DoorTools.GetDoorModelPara(doorModel);
                                                if (newDoorModelPara.Count > 0)
                                                {
                                                    para = Cmds.allDoors.Where(d => d.Code == dbDoor.Code && d.Number == dbDoor.Number && d.Genre == insteadPara && d.Threshold == dbDoor.Threshold && d.Grade == grad && d.Material == dbDoor.Material && d.Model.Contains(newDoorModelPara[1] + "" + newDoorModelPara[2])).FirstOrDefault();
                                                }
                                            }
                                            break;
                                        case "W":
                                            // W keeps code, number, genre, threshold, grade and
                                            // material, and matches only on the new width through
                                            // the parsed part [1] of each catalogue model.
                                            para = Cmds.allDoors.Where(d => d.Code == dbDoor.Code && d.Number == dbDoor.Number && d.Genre == dbDoor.Genre && d.Threshold == dbDoor.Threshold && d.Grade == dbDoor.Grade && d.Material == dbDoor.Material && DoorTools.GetDoorModelPara(d.Model)[1].ToString() == width.ToString()).FirstOrDefault();
                                            break;
                                        case "G":
                                            // G keeps the current width by comparing part [1] of
                                            // the two models, and matches on the entered grade.
                                            para = Cmds.allDoors.Where(d => d.Code == dbDoor.Code && d.Number == dbDoor.Number && d.Genre == dbDoor.Genre && d.Threshold == dbDoor.Threshold && d.Grade == grade && d.Material == dbDoor.Material && DoorTools.GetDoorModelPara(d.Model)[1].ToString() == DoorTools.GetDoorModelPara(dbDoor.Model)[1].ToString()).FirstOrDefault();
                                            break;
                                        default:
                                            // The default branch handles M. It toggles between
                                            // 固定门槛 and 活门槛, and any other threshold value is
                                            // reported and skipped.
                                            if (dbDoor.Threshold != "固定门槛" && dbDoor.Threshold != "活门槛")
                                            {
                                                sDoorInfo += "\n" + block.ObjectId.GetAttributeInBlockReference("型号") + "的 [" + dbDoor.Threshold + "] 无法修改。";
                                                continue;
                                            }
                                            else
                                            {
                                                insteadPara = dbDoor.Threshold == "固定门槛" ? "活门槛" : "固定门槛";
                                                para = Cmds.allDoors.Where(d => d.Code == dbDoor.Code && d.Number == dbDoor.Number && d.Genre == dbDoor.Genre && d.Threshold == insteadPara && d.Grade == dbDoor.Grade && d.Material == dbDoor.Material && DoorTools.GetDoorModelPara(d.Model)[1].ToString() == DoorTools.GetDoorModelPara(dbDoor.Model)[1].ToString()).FirstOrDefault();
                                            }
                                            break;
                                    }
                                    // When a match is found, its detail is fetched from the
                                    // server. The block is then reinitialized using its dynamic
                                    // wall-thickness value "墙厚" converted to double. After that,
                                    // the door type is adjusted and finally its angle is reset, in
                                    // that order.
                                    if (para != null)
                                    {
                                        var detail = Authen.ServerArgs.GetDoorDetail(para);
                                        DoorTools.InitializeRFDoor(block.ObjectId, detail, System.Convert.ToDouble(block.ObjectId.GetDynBlockValue("墙厚")));
                                        DoorTools.AdjustRFDoorType(db, block, detail);

                                        DoorTools.SetAngle(db, block.ObjectId);
                                    }
                                    else
                                    {
                                        // For W and G, insteadPara is still empty, so the square
                                        // brackets in this message are empty in those cases.
                                        sDoorInfo += "\n" + block.ObjectId.GetAttributeInBlockReference("型号") + "改 [" + insteadPara + "] 的门不存在，无法修改。";
                                    }
                                }
                                else
                                {
                                    // This covers a block whose XData model has no entry in the
                                    // catalogue.
                                    sDoorInfo += "\n" + block.ObjectId.GetAttributeInBlockReference("型号") + " 门不存在，无法修改。";
                                }
                                #endregion
                            }

                            // The alert appears only if at least one door was skipped or had no
                            // match.
                            if (sDoorInfo != string.Empty)
                            {
                                Application.ShowAlertDialog(sDoorInfo);
                            }
                        }


                        // The commit is reached even when the keyword prompt was cancelled. In
                        // that case nothing was changed, so the commit is harmless.
                        tr.Commit();

                    }
                    else
                    {
                        // Shown when the catalogue is still empty after the fetch attempt. The
                        // transaction is disposed without a commit.
                        Application.ShowAlertDialog("门信息获取失败。");
                        return;
                    }
                    #endregion

                }
            }
        }

        /// <summary>
        /// 使用最新的型号
        /// </summary>
        [CommandMethod("UpdateDoor", CommandFlags.Session)]
        public void UpdateDoor()
        {
            // Unlike the plain login gate, this command also requires the 普通管理员 power level.
            if (!LoginAndCheckPower(ServerArgs.SydaNor.普通管理员, true))
                return;

            var doc = Application.DocumentManager.MdiActiveDocument; //Active Document
            using (doc.LockDocument())
            {
                var db = doc.Database; //Get The Database
                using (var tr = db.TransactionManager.StartTransaction()) //Get The Transaction
                {
                    var ed = doc.Editor;
                    /*1. Pick Objects*/
                    List<BlockReference> blocks = db.GetSelectionOfBlockRefs("选择门窗", true, DoorArgs.blockDWs);
                    if (blocks.Count() == 0)
                    {
                        ed.WriteMessage("\n未选中门窗！");
                        return;
                    }

                    // The loop variable is a BlockReference despite its name. Its graphics are
                    // flagged as modified before UpdateDoorModel rewrites the block to the latest
                    // model.
                    foreach (var blockTable in blocks)
                    {
                        blockTable.RecordGraphicsModified(true);
                        DoorTools.UpdateDoorModel(blockTable);
                    }
                    // The printed count is the number of selected blocks.
                    ed.WriteMessage(blocks.Count().ToString() + "个门更新成功！");
                    #region EndTransaction
                    tr.Commit(); //Commit The Transaction

                    #endregion
                }
            }
        }


        /// <summary>
        /// 改变文本大小
        /// </summary>
        [CommandMethod("UpdateDoorScale", CommandFlags.Session)]
        public void UpdateDoorScale()
        {
            if (!LoginAndCheckPower(ServerArgs.SydaNor.普通管理员, true))
                return;

            var doc = Application.DocumentManager.MdiActiveDocument; //Active Document
            using (doc.LockDocument())
            {
                var db = doc.Database; //Get The Database
                using (var tr = db.TransactionManager.StartTransaction()) //Get The Transaction
                {
                    var ed = doc.Editor;
                    /*1. Pick Objects*/
                    List<BlockReference> blocks = db.GetSelectionOfBlockRefs("选择门窗", true, DoorArgs.blockDWs);
                    if (blocks.Count() == 0)
                    {
                        ed.WriteMessage("\n未选中门窗！");
                        return;
                    }


                    // Zero, negative and empty input are all rejected. The value is the
                    // denominator of a 1:n drawing scale, defaulting to 1:50.
                    var pio = new PromptIntegerOptions("\n输入比例 1："){ AllowNone = false, AllowNegative = false, AllowZero = false, DefaultValue = 50 };
                    var pio2 = ed.GetInteger(pio);

                    if (pio2.Status == PromptStatus.OK)
                    {
                        var scale = pio2.Value;
                        var pko = new PromptKeywordOptions("\n是否移动型号：");
                        pko.Keywords.Add("Y", "Y", "是(Y)");
                        pko.Keywords.Add("N", "N", "否(N)");
                        pko.Keywords.Default = "Y";
                        var pko2 = ed.GetKeywords(pko);
                        // move stays true unless N is answered explicitly, so cancelling the Y/N
                        // prompt still moves the model text.
                        var move = true;
                        if (pko2.Status == PromptStatus.OK && pko2.StringResult == "N")
                        {
                            move = false;
                        }

                        foreach (var block in blocks)
                        {
                            var blockId = block.ObjectId;
                            // Blocks named in either RF list get the RF text adjustment. All other
                            // selectable door and window blocks get AdjustFHDoorText.
                            if (DoorArgs.blockRFDoors.Concat(DoorArgs.blockRFDoors_Two).Contains(block.GetBlockName()))
                            {
                                DoorTools.AdjustRFDoorText(db, blockId, scale, move);
                            }
                            else
                            {
                                DoorTools.AdjustFHDoorText(db, blockId, scale, move);
                            }
                        }

                    }

                    // The commit is also reached when the scale prompt was cancelled, in which
                    // case no block was touched.
                    tr.Commit(); //Commit The Transaction
                }
            }
        }

        /// <summary>
        /// Sets the attribute text of each selected door or window to face opposite its block.
        /// </summary>
        [CommandMethod("FlipDoorText", CommandFlags.Session)]
        public void FlipDoorText()
        {
            if (!LoginAndCheckPower(ServerArgs.SydaNor.普通管理员, true))
                return;

            var doc = Application.DocumentManager.MdiActiveDocument; //Active Document
            using (doc.LockDocument())
            {
                var ed = doc.Editor;
                var db = doc.Database; //Get The Database
                using (var tr = db.TransactionManager.StartTransaction()) //Get The Transaction
                {
                    /*1. Pick Objects*/
                    List<BlockReference> blocks = db.GetSelectionOfBlockRefs("选择门窗", true, DoorArgs.blockDWs);
                    if (blocks.Count() == 0)
                    {
                        ed.WriteMessage("\n未选中门窗！");
                        return;
                    }

                    foreach (var block in blocks)
                    {
                        // The angle is computed from the block rotation plus π, not from the
                        // current text angle. Running the command twice therefore gives the same
                        // result instead of flipping the text back.
                        block.ObjectId.SetAttributeAngle((block.Rotation + System.Math.PI));
                    }
                    /*7. End*/
                    tr.Commit(); //Commit The Transaction
                }
            }
        }

        /// <summary>
        /// Switches door-label layers on or off for the whole drawing, with no selection.
        /// </summary>
        [CommandMethod("ToggleDoorText", CommandFlags.Session)]
        public void ToggleDoorText()
        {
            if (!LogIn(true, true))
                return;

            var doc = Application.DocumentManager.MdiActiveDocument; //Active Document
            using (doc.LockDocument())
            {
                var db = doc.Database; //Get The Database
                using (var tr = db.TransactionManager.StartTransaction()) //Get The Transaction
                {
                    // The two layers are toggled independently. If one is on and the other off,
                    // they stay opposite after the toggle.
                    db.ToggleOnOffLayer(CommonArgs.layerDoorText);
                    db.ToggleOnOffLayer("JJ_人防门-文字");

                    //=====================End===================
                    tr.Commit(); //Commit The Transaction
                }
            }
        }

        /// <summary>
        /// Same pattern as ToggleDoorText, applied to the door-scope layers.
        /// </summary>
        [CommandMethod("ToggleDoorScope", CommandFlags.Session)]
        public void ToggleDoorScope()
        {
            if (!LogIn(true, true))
                return;

            var doc = Application.DocumentManager.MdiActiveDocument; //Active Document
            using (doc.LockDocument())
            {
                var db = doc.Database; //Get The Database
                using (var tr = db.TransactionManager.StartTransaction()) //Get The Transaction
                {

                    // As with the text layers, each layer flips from its own current state.
                    db.ToggleOnOffLayer(CommonArgs.layerDoorScope);
                    db.ToggleOnOffLayer("JJ_人防门-范围");

                    //=====================End===================
                    tr.Commit(); //Commit The Transaction
                }
            }
        }

        [CommandMethod("AddDoorTable", CommandFlags.Session)]
        public void AddDoorTable()
        {
            // The admin-level check runs before the confirmation box.
            if (!LoginAndCheckPower(ServerArgs.SydaNor.普通管理员, true))
                return;

            // The user must press OK, because table generation updates the selected doors and
            // windows first. Cancel returns without any change.
            if (System.Windows.Forms.MessageBox.Show("生成门窗表前会更新所选择的门窗，点“确定”继续。", "提示", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.OK)
            {
                // This call and the one in AddDoorExcel differ only in the boolean passed to
                // DoorTable.
                Door.DoorTableAdd.DoorTable(false);
            }
        }

        [CommandMethod("AddDoorExcel", CommandFlags.Session)]
        public void AddDoorExcel()
        {
            if (!LoginAndCheckPower(ServerArgs.SydaNor.普通管理员, true))
                return;

            if (System.Windows.Forms.MessageBox.Show("生成门窗表前会更新所选择的门窗，点“确定”继续。", "提示", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.OK)
            {
                // Passes true where AddDoorTable passes false. The rest of the flow is identical.
                Door.DoorTableAdd.DoorTable(true);
            }
        }

        [CommandMethod("DoorTextDelete", CommandFlags.Session)]
        public void DoorTextDelete()
        {
            // This command has no login check. The document stays locked for as long as the modal
            // dialog is open.
            var doc = Application.DocumentManager.MdiActiveDocument;
            using (doc.LockDocument())
            {
                Application.ShowModalDialog(new DoorTextDelete());
            }
        }

        // 通道门画完后发送 _drawAisle 再次打开
        [CommandMethod("drawAisle", CommandFlags.Session)]
        public void DrawAisle()
        {
            if (!LogIn(true, true))
                return;

            var doc = Application.DocumentManager.MdiActiveDocument;
            using (doc.LockDocument())
            {
                // The dialog runs under the document lock, so changes it makes to the drawing are
                // made while the lock is held.
                Application.ShowModalDialog(new AisleDoor());
            }
        }
    }
}
