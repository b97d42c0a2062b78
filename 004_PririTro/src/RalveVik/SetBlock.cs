/*
 * A dialog that swaps outlines in the drawing for copies of a chosen dynamic block. The user first
 * picks a sample source (polylines or block references) and a sample target block; each pick is
 * stored in fields. On OK, the dialog repeatedly asks for selections, keeps only entities that
 * match the sample, and groups those that overlap. For each group it inserts the target block,
 * stretching its length and width by how much the group's size differs from the sample's size. The
 * delete-source choice is saved to the ini file on OK and restored on Load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DotNetARX;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;

namespace PririTro.RalveVik
{
    public partial class SetBlock : System.Windows.Forms.Form
    {
        /// <summary>
        /// Layer, DXF class name and (for block references) block name of the sample source; OK
        /// later uses these to filter each selection. An empty `sourctDxfName` means no source has
        /// been picked yet.
        /// </summary>
        private string sourceLayer = string.Empty;
        private string sourctDxfName = string.Empty;
        private string sourceBlockName = string.Empty;
        /// <summary>
        /// Union of the extents of every picked sample entity; its width and height serve as the
        /// baseline size in the resize formula in `buttonOK_Click`.
        /// </summary>
        private Extents3d sourceExt;
        private BlockReference targetBlock;
        /// <summary>
        /// Dynamic-block values read from the sample target; length and width are base values that
        /// each group's size difference is added to.
        /// </summary>
        private double length;
        private double width;
        private double height;

        public SetBlock()
        {
            InitializeComponent();
        }

        private void pictureBoxSourceSelect_Click(object sender, EventArgs e)
        {
            Editor editor = ZwSoft.ZwCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;
            PromptSelectionOptions options = new PromptSelectionOptions
            {
                MessageForAdding = "\n选择多线段"
            };

            // The selection is filtered afterwards: only entities whose DXF name ends in POLYLINE,
            // or is INSERT, are kept.
            PromptSelectionResult selResult = editor.GetSelection();

            richTextBoxSource.Text = "未选中";
            if (selResult.Status == ZwSoft.ZwCAD.EditorInput.PromptStatus.OK)
            {
                using (Transaction trans = ZwSoft.ZwCAD.DatabaseServices.HostApplicationServices.WorkingDatabase.TransactionManager.StartTransaction())
                {
                    IEnumerable<Entity> entities = selResult.Value.GetObjectIds().Where(d => d.ObjectClass.DxfName.EndsWith("POLYLINE") || d.ObjectClass.DxfName == "INSERT").Select(d => (Entity)d.GetObject(OpenMode.ForRead));
                    if (entities.Count() > 0)
                    {
                        // The first matching entity alone sets the layer, type and block name used
                        // for matching later, even when the selection mixes types.
                        var first = entities.FirstOrDefault();
                        sourceLayer = first.Layer;
                        sourctDxfName = first.ObjectId.ObjectClass.DxfName;
                        if (sourctDxfName == "INSERT")
                        {
                            sourceBlockName = (first as BlockReference).GetBlockName();
                        }
                        Extents3d ext = new Extents3d();
                        entities.ToList().ForEach(d => { ext.AddExtents(d.GeometricExtents); });
                        sourceExt = ext;
                        Vector3d extSize = sourceExt.MaxPoint - sourceExt.MinPoint;
                        richTextBoxSource.Text = $"{sourceLayer}\n{sourctDxfName}\n{extSize.X} x {extSize.Y}";
                        trans.Commit();
                    }
                }
            }
        }

        private void pictureBoxTargetSelect_Click(object sender, EventArgs e)
        {
            Editor editor = ZwSoft.ZwCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;

            PromptEntityOptions options = new PromptEntityOptions("\n选选择新对象");
            options.SetRejectMessage("\n只能选择一个块");
            options.AddAllowedClass(typeof(BlockReference), true);
            PromptEntityResult selResult = editor.GetEntity(options);
            // The box is cleared before the prompt result is checked, so a cancelled pick leaves
            // it blank while the stored target stays unchanged.
            richTextBoxTarget.Text = "";
            if (selResult.Status == ZwSoft.ZwCAD.EditorInput.PromptStatus.OK)
            {
                using (Transaction trans = ZwSoft.ZwCAD.DatabaseServices.HostApplicationServices.WorkingDatabase.TransactionManager.StartTransaction())
                {
                    var temp = (BlockReference)selResult.ObjectId.GetObject(OpenMode.ForRead);
                    try
                    {
                        double newLength = Convert.ToDouble(temp.ObjectId.GetDynBlockValue("长度"));
                        double newWidth = Convert.ToDouble(temp.ObjectId.GetDynBlockValue("宽度"));
                        double newHeight = Convert.ToDouble(temp.ObjectId.GetDynBlockValue("深度"));
                        // Fields are assigned only after all three dynamic values are read, so a
                        // block missing one of them throws to the catch block and leaves the
                        // previous target in place.
                        length = newLength;
                        width = newWidth;
                        height = newHeight;
                        targetBlock = temp;
                        richTextBoxTarget.Text = $"{targetBlock.Layer}\n{targetBlock.GetBlockName()}\n" +
                            $"{length} x {width} x {height}";
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("发生错误，" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    trans.Commit();
                }
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The form is hidden so the user can select in the drawing; it stays hidden even when
            // the guard below returns early.
            Hide();

            if (sourctDxfName == string.Empty || targetBlock == null)
            {
                MessageBox.Show("源对象或新对象为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            Commands.WriteIniValue("剖立面", "转换图块", checkBoxDeleteSource.Checked ? "是" : "否");
            Editor editor = ZwSoft.ZwCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;
            Database db = ZwSoft.ZwCAD.DatabaseServices.HostApplicationServices.WorkingDatabase;
            ObjectId blockId = ObjectId.Null;
            // Repeats the select-and-convert cycle until an iteration inserts nothing, which
            // happens on a cancelled prompt, a selection with no matches, or a failed insert.
            do
            {
                // Reset on each pass, otherwise a value left over from the previous round would
                // keep the loop running after a cancel.
                blockId = ObjectId.Null;

                PromptSelectionOptions options = new PromptSelectionOptions
                {
                    MessageForAdding = "\n选择源对象"
                };
                PromptSelectionResult selResult = editor.GetSelection();

                if (selResult.Status == ZwSoft.ZwCAD.EditorInput.PromptStatus.OK)
                {
                    using (Transaction trans = db.TransactionManager.StartTransaction())
                    {
                        // The target is reopened through this transaction because each earlier
                        // transaction has already ended.
                        targetBlock = (BlockReference)targetBlock.ObjectId.GetObject(OpenMode.ForRead);
                        List<Entity> entities = selResult.Value.GetObjectIds().Where(d => d.ObjectClass.DxfName == sourctDxfName)
                        .Select(d => (Entity)d.GetObject(OpenMode.ForRead)).Where(d => d.Layer == sourceLayer)
                        .OrderByDescending(d => (d.GeometricExtents.MaxPoint.X - d.GeometricExtents.MinPoint.X) * (d.GeometricExtents.MaxPoint.Y - d.GeometricExtents.MinPoint.Y))
                        .ToList();

                        if (sourctDxfName == "INSERT")
                        {
                            entities = (from d in entities where (d as BlockReference).GetBlockName() == sourceBlockName select d).ToList();
                        }
                        if (entities.Count > 0)
                        {
                            List<Extents3d> exts = new List<Extents3d>();
                            foreach (var ent in entities)
                            {
                                if (exts.Count > 0)
                                {
                                    bool inExt = false;
                                    // Each entity joins only the first group whose extents contain
                                    // one of its corners. Groups grow as entities join them, and
                                    // groups are never merged with each other.
                                    for (int i = 0; i < exts.Count; i++)
                                    {
                                        var ext = exts[i];
                                        if (EntInExt(ent, ext))
                                        {
                                            inExt = true;
                                            ext.AddExtents(ent.GeometricExtents);
                                            // `Extents3d` is a struct, so the grown copy has to be
                                            // written back into the list.
                                            exts[i] = ext;
                                            break;
                                        }
                                    }
                                    if (!inExt)
                                    {
                                        exts.Add(ent.GeometricExtents);
                                    }
                                }
                                else
                                {
                                    exts.Add(ent.GeometricExtents);
                                }
                                if (checkBoxDeleteSource.Checked)
                                {
                                    ent.UpgradeOpen();
                                    ent.Erase();
                                }
                            }
                            foreach (var ext in exts)
                            {
                                // The insertion point is offset by the gap between the target's
                                // base point and the lower-left corner of its extents, so the new
                                // block's lower-left corner lands on the group's minimum point.
                                blockId = db.CurrentSpaceId.InsertBlockReference(targetBlock.Layer, targetBlock.GetBlockName(), ext.MinPoint + (targetBlock.Position - targetBlock.GeometricExtents.MinPoint), targetBlock.ScaleFactors, targetBlock.Rotation);
                                if (blockId != ObjectId.Null)
                                {
                                    // The new length is the group width minus the sample source
                                    // width plus the sample length. Example: sample source 1000
                                    // wide, sample length 900, group 1500 wide gives 1500 − 1000 +
                                    // 900 = 1400.
                                    blockId.SetDynBlockValue("长度", ext.MaxPoint.X - ext.MinPoint.X - (sourceExt.MaxPoint.X - sourceExt.MinPoint.X) + length);
                                    blockId.SetDynBlockValue("宽度", ext.MaxPoint.Y - ext.MinPoint.Y - (sourceExt.MaxPoint.Y - sourceExt.MinPoint.Y) + width);
                                    blockId.SetDynBlockValue("深度", height);
                                }
                            }
                            // Commit is reached only when something matched. Otherwise the
                            // transaction is disposed without committing.
                            trans.Commit();
                        }
                    }
                }
            } while (blockId != ObjectId.Null);
        }

        /// <summary>
        /// Checks only the two corners of the entity's extents, in X and Y; Z is ignored. An entity
        /// that crosses the group's area with neither corner inside is not joined.
        /// </summary>
        private static bool EntInExt(Entity ent, Extents3d ext)
        {
            return InExt(ent.GeometricExtents.MinPoint, ext) || InExt(ent.GeometricExtents.MaxPoint, ext);
        }

        private static bool InExt(Point3d pt, Extents3d ext)
        {
            return pt.X >= ext.MinPoint.X && pt.X <= ext.MaxPoint.X && pt.Y >= ext.MinPoint.Y && pt.Y <= ext.MaxPoint.Y;
        }

        private void SetBlock_Load(object sender, EventArgs e)
        {
            // The default "是" makes the box checked when no value has been saved yet.
            checkBoxDeleteSource.Checked = Commands.ReadIniValue("剖立面", "转换图块", "是") == "是";
        }
    }
}
