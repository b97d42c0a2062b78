/*
 * Clears the model-number attributes on door and window block references the user picks. On load
 * it checks a permission to enable the OK button and restores each check box from an ini section.
 * On OK it saves those states, collects the block names for every checked type into a shared list,
 * and prompts for a selection filtered by those names. It then blanks the attributes inside one
 * transaction.
 */
using Authen;
using DotNetARX;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace PririTro.Door
{
    public partial class DoorTextDelete : Form
    {
        /// <summary>
        /// Filled by SelectionBlcokNames; btOK_Click turns it into the selection filter.
        /// </summary>
        private List<string> deleteBlockNames = new List<string>();//存储要删除的图块的列表        
        public DoorTextDelete()
        {
            InitializeComponent();
        }

        private void DoorTextDelete_Load(object sender, EventArgs e)
        {
            // Without the permission the dialog still opens, but OK stays disabled, so nothing can
            // be cleared.
            if (!Cmds.CheckPower(ServerArgs.SydaNor.XYLongTerm))
            {
                buttonOK.Enabled = false;
            }
            foreach (CheckBox box in groupBoxType.Controls.OfType<CheckBox>())
            {
                // A box's text is its ini key; a missing key defaults to "是", so the box stays
                // checked.
                box.Checked = Commands.ReadIniValue("门窗删除", box.Text, "是") == "是" ? true : false;
            }
        }

        //删除
        private void btOK_Click(object sender, EventArgs e)
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor editor = doc.Editor;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                foreach (CheckBox box in groupBoxType.Controls.OfType<CheckBox>())
                {
                    // States are saved before selecting, so they persist even when nothing is
                    // picked.
                    Commands.WriteIniValue("门窗删除", box.Text, box.Checked ? "是" : "否");
                }
                //把用户选择的类型添加到列表中
                SelectionBlcokNames(ckDeleteSingle.Checked, DoorArgs.blockRFDoorsSingle);
                SelectionBlcokNames(ckDeleteDouble.Checked, DoorArgs.blockRFDoorsDouble);
                SelectionBlcokNames(ckDeleteBlock.Checked, DoorArgs.blockRFDoorsBlast);
                SelectionBlcokNames(ckDeleteElse.Checked, DoorArgs.blockRFDoorsOthers);
                //选择门窗
                List<BlockReference> selBrs = db.GetSelectionOfBlockRefs("\n选择门窗:", true, deleteBlockNames.ToArray());
                if (selBrs.Count() == 0)
                {
                    // Returning here skips Commit, so the transaction is disposed without
                    // committing.
                    return;
                }
                foreach (var br in selBrs)
                {
                    // "_Two" blocks carry two model attributes, 型号1 and 型号2; every other block has
                    // one, 型号.
                    if (br.GetBlockName().Contains("_Two"))
                    {
                        //如果选中的门窗的名称中含义_Two,说明是组合门窗，更新其上的属性
                        br.ObjectId.UpdateAttributesInBlock("型号1", string.Empty);
                        br.ObjectId.UpdateAttributesInBlock("型号2", string.Empty);
                    }
                    else
                    {
                        br.ObjectId.UpdateAttributesInBlock("型号", string.Empty);
                    }
                }
                tr.Commit();
            }
        }

        //把用户选择的类型添加到列表中
        private List<string> SelectionBlcokNames(bool select, string[] blockNames)
        {
            foreach (string key in blockNames)
            {
                //如果用户勾选了这个复选框,把对应名称添加到集合中
                if (select)
                {
                    // If select is false nothing is added; a name in several arrays is added once
                    // per array.
                    deleteBlockNames.Add(key);
                }
            }
            // This returns the shared field itself; btOK_Click ignores the value.
            return deleteBlockNames;
        }

    }
}
