/*
 * A ZwCAD dialog that attaches sleeve data to block references in the drawing and places or
 * updates a linked label block for each one. Picking a discipline in cbSubject loads that
 * discipline's XML section and block names, which fills the region list and then the pipe list. It
 * also starts a drawing selection straight away. Picking a pipe loads up to six parameter group
 * boxes and the layer filter. On OK, each selected sleeve gets XData, either from per-pipe INI
 * settings (给排水) or from its dynamic block properties (other disciplines), and RCInfoSet then
 * reuses or inserts its label. Selection results, the discipline, the scale and the UCS angle live
 * in fields that these handlers share, so the chain Load → subject → region → pipe must run before
 * selecting or pressing OK.
 */
using Authen;
using DotNetARX;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.GraphicsInterface;
using CAD = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace PririTro.Taoguan
{
    /// <summary>
    /// Dialog form; all controls and event wiring come from InitializeComponent, and RCSet_Load
    /// runs when the form is shown.
    /// </summary>
    public class RCGeneralSet : Form
    {
        public RCGeneralSet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sleeve references from the last SelectRC that have both a configured block name and a
        /// configured layer; ButtonOK_Click processes exactly these.
        /// </summary>
        private List<BlockReference> allRC = new List<BlockReference>();
        /// <summary>
        /// Label blocks found in the last selection. RCInfoSet removes each label it reuses, and
        /// ButtonOK_Click erases whatever remains afterwards.
        /// </summary>
        private List<BlockReference> blockRCInfo = new List<BlockReference>();
        /// <summary>
        /// UCS rotation read at the start of ButtonOK_Click and passed as the insertion angle of
        /// each newly created label.
        /// </summary>
        private double angle;
        /// <summary>
        /// Label scale parsed from cbScale after the "1:" prefix, e.g. "1:150" → Substring(2) =
        /// "150" → 150; it stays 1 until OK is pressed.
        /// </summary>
        private int scale = 1;
        /// <summary>
        /// Count of selected blocks whose name is configured but whose layer is not in listLayers;
        /// SelectRC resets it and reports it in lbNo.
        /// </summary>
        private int n;
        /// <summary>
        /// Distinct sleeve block names for the current discipline, used by SelectRC as its first
        /// filter.
        /// </summary>
        private List<string> listBlockNames = new List<string>();
        private List<string> listLayers = new List<string>();
        /// <summary>
        /// One entry per pipe element under xParameter, pairing the pipe name with its 图层
        /// attribute. This table maps a sleeve layer back to its pipe name and the pipe name to
        /// tbLayer.
        /// </summary>
        private List<TaoguanArgs.RcLayerData> listLayerData = new List<TaoguanArgs.RcLayerData>();
        /// <summary>
        /// XML element for the chosen discipline, found by element name under TaoguanArgs.xRoot.
        /// </summary>
        private System.Xml.Linq.XElement xSubject;
        /// <summary>
        /// The discipline's 套管参数 element, whose child element names are the pipe names.
        /// </summary>
        private System.Xml.Linq.XElement xParameter;
        private string subject = "";

        /// <summary>
        /// Without permission only the OK button is disabled; the rest of the form still loads. If
        /// no config root exists it returns before reading the INI, so every combo stays empty.
        /// </summary>
        private void RCSet_Load(object sender, EventArgs e)
        {
            if (!Cmds.CheckPower(ServerArgs.SydaNor.isTaoguan))
            {
                buttonOK.Enabled = false;
            }
            TaoguanTools.GetXRoot();
            if (TaoguanArgs.xRoot == null)
            {
                MessageBox.Show("套管配置不存在。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Assigning Text to this DropDownList selects the matching item, which raises
            // CbSubject_SelectedIndexChanged. That in turn fills the region and pipe lists and
            // prompts for a selection, all before the remaining settings below are restored.
            cbSubject.Text = Commands.ReadIniValue("套管", "专业", "给排水");
            cbScale.Text = Commands.ReadIniValue("套管", "比例", "1:100");
            nudX.Value = Convert.ToInt16(Commands.ReadIniValue("套管", "顶板", "250"));
            // Any stored value other than "覆盖" switches to the keep-existing option; otherwise the
            // designer default (cover) stays checked.
            if (Commands.ReadIniValue("套管", "已有信息", "覆盖") != "覆盖")
            {
                rbIngoreInfo.Checked = true;
            }
            if (Commands.ReadIniValue("套管", "已有定位", "覆盖") != "覆盖")
            {
                rbIgnorePosition.Checked = true;
            }
            if (Commands.ReadIniValue("套管", "方向", "右") != "右")
            {
                rbLeft.Checked = true;
            }
            nudX.Value = Convert.ToInt16(Commands.ReadIniValue("套管", "X", "1200"));
            nudY.Value = Convert.ToInt16(Commands.ReadIniValue("套管", "Y", "600"));
            // Any stored value other than "否" checks the box, so a missing or unexpected value
            // only leaves it unchecked when it equals the default "否".
            ckFollowLayer.Checked = Commands.ReadIniValue("套管", "随套管颜色", "否") == "否" ? false : true;
            ckUserdefined.Checked = Commands.ReadIniValue("套管", "标记自定义", "否") == "否" ? false : true;
        }

        /// <summary>
        /// Loads everything that depends on the discipline, then reselects sleeves. Binding
        /// cbCity's DataSource raises cbCity_SelectedIndexChanged, which fills cbPipe and so
        /// reaches cbPipe_SelectedIndexChanged. By the time SelectRC runs, listBlockNames and
        /// listLayers are therefore current.
        /// </summary>
        private void CbSubject_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbSubject.Text != "")
            {
                subject = cbSubject.Text;
                xSubject = TaoguanArgs.xRoot.Elements().Where(d => d.Name.ToString() == subject).Select(s => s).FirstOrDefault();

                xParameter = xSubject.Elements().Where(d => d.Name.ToString() == "套管参数").Select(p => p).FirstOrDefault<System.Xml.Linq.XElement>();
                listBlockNames.Clear();
                // Region names are the child element names of the discipline's 套管代号 element.
                var list2 = (xSubject.Elements().Where(c => c.Name.ToString() == "套管代号").FirstOrDefault<System.Xml.Linq.XElement>().Elements().Select(d => d.Name.ToString())).ToList();
                if(list2 != null)
                    this.cbCity.DataSource = list2;
                else
                {
                    MessageBox.Show(subject+"地区配置有误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Restores the saved region, defaulting to 上海; an unknown name leaves the
                // data-bound first item selected.
                cbCity.Text = Commands.ReadIniValue("套管", "地区", "上海");
                TaoguanTools.GetRCBlockNameData(subject);
                listBlockNames = TaoguanArgs.listBlockNameData.Select(d => d.BlockName).Distinct().ToList();
            }
            // 暖通 disables saving and follow-layer, 给排水 enables both, and any other discipline
            // (e.g. 电气) allows saving but not follow-layer.
            if (cbSubject.Text == "暖通")
            {
                btSave.Enabled = false;
                ckFollowLayer.Enabled = false;
            }
            else if(cbSubject.Text == "给排水")
            {
                btSave.Enabled = true;
                ckFollowLayer.Enabled = true;
            }
            else
            {
                btSave.Enabled = true;
                ckFollowLayer.Enabled = false;
            }
            // Runs even when no discipline text is set, in which case both filter lists may be
            // empty and nothing is kept.
            SelectRC();
        }

        /// <summary>
        /// Fills cbPipe with the names of xParameter's child elements; binding it raises
        /// cbPipe_SelectedIndexChanged. The saved pipe (default 给水) is then selected if present.
        /// </summary>
        private void cbCity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbCity.Text != "" && cbSubject.Text !="")
            {
                var list1 = (from x in xParameter.Elements()
                             select x.Name).ToList();
                if (list1 != null)
                {
                    cbPipe.DataSource = list1;
                    cbPipe.Text = Commands.ReadIniValue("套管", "管线", "给水");
                }
                else
                {
                    MessageBox.Show(subject + "管线配置有误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
        }

        /// <summary>
        /// Rebuilds the layer table and the parameter group boxes for the chosen pipe.
        /// </summary>
        private void cbPipe_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbCity.Text != ""&&cbSubject.Text !=""&& cbPipe.Text != "")
            {
                listLayers.Clear();
                listLayerData.Clear();

                // The table covers every pipe of the discipline, not only the selected one, so
                // SelectRC accepts sleeves on any configured pipe layer and ButtonOK_Click maps
                // each sleeve's layer back to its own pipe.
                listLayerData = (from x in xParameter.Elements()
                                select new TaoguanArgs.RcLayerData
                                {
                                    Pipe = x.Name.ToString(),
                                    Layer = x.Attribute("图层").Value
                                }).ToList();

                listLayers = listLayerData.Select(d => d.Layer).ToList();
                TaoguanTools.RCCodeData(subject,cbCity.Text);

                var xx = xSubject.Elements().Where(d => d.Name.ToString() == "套管参数").FirstOrDefault<System.Xml.Linq.XElement>().Elements().Where(d => d.Name.ToString() == cbPipe.Text).Select(d=>d).FirstOrDefault<System.Xml.Linq.XElement>();
                if (xx != null)
                {
                    var list5 = (from x in xx.Elements()
                                 select x.Name.ToString()).ToList();
                    if (list5 != null)
                    {
                        // A group box's Tag is its 1-based position in the pipe's child list, e.g.
                        // Tag "3" shows list5[2]. Boxes with a Tag above the count are left
                        // unchanged.
                        foreach (GroupBox gb in this.gbRC.Controls.OfType<GroupBox>())
                        {
                            Int16 tag = Convert.ToInt16(gb.Tag.ToString());
                            if (tag <= list5.Count())
                            {
                                gb.Text = list5[tag-1].ToString();
                                foreach (ComboBox cb in gb.Controls.OfType<ComboBox>())
                                {
                                    string name = cb.Tag.ToString();
                                    // A combo's items are the values under pipe → group (named by
                                    // the box text) → element named by the combo's Tag (类型, 尺寸 or
                                    // 标高), each passed through XmlReplace.
                                    var list3 = (from d in xx.Elements().Where(d => d.Name.ToString() == gb.Text).Select(d => d).FirstOrDefault<System.Xml.Linq.XElement>().Elements().Where(d => d.Name == name).Select(d => d).FirstOrDefault<System.Xml.Linq.XElement>().Elements()
                                                 select TaoguanTools.XmlReplace(d.Value).ToString()).ToList();
                                    cb.DataSource = list3;
                                    // INI section is discipline + pipe element name and key is
                                    // group text + combo Tag, the same layout BtSave_Click writes.
                                    // A missing key shows "自定义".
                                    cb.Text = Commands.ReadIniValue(subject+xx.Name.ToString(), gb.Text + cb.Tag.ToString(), "自定义");
                                }
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(subject + "套管参数配置有误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // The form height gives 77 px per group plus 260, e.g. 3 groups → 491. gbRC is
                    // anchored on all sides, so it shrinks and the unused lower boxes fall out of
                    // view.
                    this.Size = new Size(596, 77 * list5.Count() + 260);
                }
                else
                {
                    MessageBox.Show(subject + "管线配置有误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            // Shows the layer of the selected pipe; it runs even when the guard above failed, and
            // then shows null if the pipe is unknown.
            tbLayer.Text = (from d in listLayerData
                           where d.Pipe == cbPipe.Text
                           select d.Layer).FirstOrDefault<string>();
        }

        /// <summary>
        /// Prompts the user to select block references and sorts them into sleeves, layer-rejected
        /// sleeves and labels. It only reads entities and updates lbNo.
        /// </summary>
        private void SelectRC()
        {
            allRC.Clear();
            blockRCInfo.Clear();
            n = 0;
            Database db = HostApplicationServices.WorkingDatabase;
            using (db.TransactionManager.StartTransaction())
            {
                var rcSS = db.GetSelection<BlockReference>("选择" + subject + "套管:");

                foreach (BlockReference blk in rcSS)
                {
                    // A sleeve needs both a configured block name and a configured layer; a known
                    // name on another layer is only counted in n.
                    if (listBlockNames.Contains(blk.GetBlockName()) && listLayers.Contains(blk.Layer))
                    {
                        allRC.Add(blk);
                    }
                    else if (listBlockNames.Contains(blk.GetBlockName()) && !listLayers.Contains(blk.Layer))
                    {
                        n++;
                    }
                    // The label block name depends on the discipline (暖通 uses blockRCInfo, others
                    // blockRCInfoMi). Labels are collected independently of the sleeve tests
                    // above.
                    if (blk.GetBlockName() == (subject == "暖通" ? TaoguanArgs.blockRCInfo : TaoguanArgs.blockRCInfoMi))
                    {
                        blockRCInfo.Add(blk);
                    }
                }
                // With no sleeves the message tells whether any were dropped for their layer, e.g.
                // n = 2 gives "未选中套管，因图层忽略2个。".
                if (allRC.Count() == 0)
                {
                    if (n != 0)
                    {
                        lbNo.Text = "未选中套管，因图层忽略" + n.ToString() + "个。";
                        return;
                    }
                    else
                    {
                        lbNo.Text = "未选中套管。";
                        return;
                    }
                }
                lbNo.Text = "选中" + allRC.Count().ToString() + "套管，因图层忽略" + n.ToString() + "个。";
            }
        }

        private void btSelect_Click(object sender, EventArgs e)
        {
            SelectRC();
        }

        /// <summary>
        /// Writes sleeve data and labels for every sleeve in allRC inside one outer transaction;
        /// RCInfoSet opens its own nested transaction per sleeve. SaveIni runs first, so settings
        /// persist even if processing fails later.
        /// </summary>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            SaveIni();
            scale = Convert.ToInt16(cbScale.Text.Substring(2));
            Database db = HostApplicationServices.WorkingDatabase;
            Document doc = CAD.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                angle = UCSTools.GetUcsAngle(db);
                if (subject == "给排水")
                {
                    foreach (var rc in allRC)
                    {
                        string code = rc.ObjectId.GetXDataValue("代号");
                        // The section is discipline + the pipe whose layer matches the sleeve, and
                        // the keys are the block's Type plus 类型/尺寸/标高. With a group box titled by
                        // that Type, these are the same section and keys BtSave_Click writes.
                        string section1 = subject + listLayerData.Where(d => d.Layer == rc.Layer).Select(x => x.Pipe).FirstOrDefault<string>();
                        string section2=TaoguanArgs.listBlockNameData.Where(d=>d.BlockName == rc.GetBlockName()).Select(x=>x.Type).FirstOrDefault<string>();
                        // Values come from the INI file when the sleeve has no code yet or
                        // rbCoverInfo is checked. Otherwise only the label is refreshed from the
                        // stored XData.
                        if (code == "" || rbCoverInfo.Checked)
                        {
                            RCGPSSet(rc, section1,section2+"类型", section2+"尺寸", section2+ "标高");
                        }
                        else
                        {
                            RCInfoSet(rc);
                        }
                    }
                }
                else
                {
                    // For other disciplines, a sleeve that already has a code keeps its XData when
                    // "原有信息" is chosen and only its label is refreshed. Otherwise its data is
                    // rebuilt from dynamic properties.
                    foreach (var rc in allRC)
                    {
                        if (rc.ObjectId.GetXDataValue("代号") != "")
                        {
                            if (rbIngoreInfo.Checked)
                            { RCInfoSet(rc); }
                            else
                            { RCNTDQSet(rc); }
                        }
                        else
                        { RCNTDQSet(rc); }
                    }
                }
                // Labels still in the list were not matched to any processed sleeve by RCHandle,
                // so they are erased; reused labels were removed from the list in RCInfoSet.
                if (blockRCInfo.Count() != 0)
                {
                    foreach (var rc in blockRCInfo)
                    {
                        rc.ObjectId.Erase();
                    }
                }
                // With keep-position mode, an ATTSYNC for the label block is queued;
                // SendStringToExecute runs it after this handler returns.
                if (rbIgnorePosition.Checked)
                {
                    if (subject == "暖通")
                    {
                        doc.SendStringToExecute("attsync\nn\n" + TaoguanArgs.blockRCInfo + "\n", true, false, false);
                    }
                    else
                    {
                        doc.SendStringToExecute("attsync\nn\n" + TaoguanArgs.blockRCInfoMi + "\n", true, false, false);
                    }
                }
                tr.Commit();
            }
        }

        /// <summary>
        /// Stores the dialog settings that RCSet_Load reads back; the per-pipe group values are
        /// saved separately by BtSave_Click.
        /// </summary>
        private void SaveIni()
        {
            Commands.WriteIniValue("套管", "比例", cbScale.Text);
            Commands.WriteIniValue("套管", "X", Convert.ToString(nudX.Value));
            Commands.WriteIniValue("套管", "Y", Convert.ToString(nudY.Value));
            Commands.WriteIniValue("套管", "地区", Convert.ToString(cbCity.Text));
            Commands.WriteIniValue("套管", "专业", Convert.ToString(subject));
            Commands.WriteIniValue("套管", "管线", Convert.ToString(cbPipe.Text));
            Commands.WriteIniValue("套管", "已有信息", rbCoverInfo.Checked? "覆盖" : "忽略");
            Commands.WriteIniValue("套管", "已有定位", rbCoverPosition.Checked ? "覆盖" : "忽略");
            Commands.WriteIniValue("套管", "方向", rbRight.Checked ? "右" : "左");
            Commands.WriteIniValue("套管", "随套管颜色", ckFollowLayer.Checked ? "是" : "否");
            Commands.WriteIniValue("套管", "标记自定义", ckUserdefined.Checked ? "是" : "否");
        }

        /// <summary>
        /// Fills a 给排水 sleeve's XData from the INI values saved for its pipe and block type, using
        /// the code table for code, detail and remark. It then creates or updates the label through
        /// RCInfoSet.
        /// </summary>
        private void RCGPSSet(BlockReference blockRC, string section, string keyType, string keySize, string keyElevation)
        {
            string rcType = Commands.ReadIniValue(section, keyType, "自定义");
            string rcSize = Commands.ReadIniValue(section, keySize, "自定义");
            string rcElevation = Commands.ReadIniValue(section, keyElevation, "自定义");
            ObjectId id = blockRC.ObjectId;
            {
                id.AddXData("类型", rcType);
                id.AddXData("尺寸", rcSize);
                id.AddXData("标高", rcElevation);
                // Detail comes from the first code record of this type, while the code below needs
                // both type and size to match; an unmatched pair gives "自定义".
                id.AddXData("大样", TaoguanArgs.listSubjectCodeData.Where(d => d.Type == rcType).Select(x => x.Detail).FirstOrDefault<string>());
                var r = (from d in TaoguanArgs.listSubjectCodeData
                         where d.Type == rcType && d.Size == rcSize
                         select d).FirstOrDefault<TaoguanArgs.RcData>();
                if (r != null)
                {
                    id.AddXData("代号", r.Code);
                }
                else
                {
                    id.AddXData("代号", "自定义");
                }
                id.AddXData("专业", subject);
                id.AddXData("地区", cbCity.Text);
                string code = TaoguanArgs.listSubjectCodeData.Where(d => d.Type == rcType).Select(x => x.Remark).FirstOrDefault<string>();
                // Any size other than "自定义" must be numeric text, because it is converted to Int16
                // to look up the external diameter. The remark is the type's remark followed by
                // that diameter.
                if (rcSize != "自定义" && TaoguanArgs.dicExternalDiameter.Keys.Contains(Convert.ToInt16(rcSize)))
                {
                    id.AddXData("备注", code + TaoguanArgs.dicExternalDiameter[Convert.ToInt16(rcSize)].ToString());
                }
                else
                {
                    id.AddXData("备注", "自定义");
                }
                id.AddXData("单位", TaoguanArgs.listBlockNameData.Where(d => d.BlockName == blockRC.GetBlockName()).Select(x => x.Unit).FirstOrDefault<string>());
                // The wall thickness key is the absolute X scale rounded to one decimal, away from
                // zero, so a mirrored block matches too, e.g. -1.25 → 1.3.
                double num = Math.Round(Math.Abs(blockRC.ScaleFactors.X), 1, MidpointRounding.AwayFromZero);
                // The block name is tested for "150", then "100", then "db", so a name containing
                // several uses the first match. A name with none of them writes no 墙厚 entry.
                if (blockRC.GetBlockName().Contains("150"))
                {
                    if (TaoguanArgs.dicScaleToLength150.Keys.Contains(num))
                    {
                        id.AddXData("墙厚", TaoguanArgs.dicScaleToLength150[num]);
                    }
                    else
                    {
                        id.AddXData("墙厚", "自定义");
                    }
                }
                else if (blockRC.GetBlockName().Contains("100"))
                {
                    if (TaoguanArgs.dicScaleToLength100.Keys.Contains(num))
                    {
                        id.AddXData("墙厚", TaoguanArgs.dicScaleToLength100[num]);
                    }
                    else
                    {
                        id.AddXData("墙厚", "自定义");
                    }
                }
                else if (blockRC.GetBlockName().Contains("db"))
                {
                    id.AddXData("墙厚", "顶板厚");
                }
                RCInfoSet(blockRC);
            };
        }

        /// <summary>
        /// Builds the XData of a non-给排水 sleeve from its block name and dynamic properties, looks
        /// up code and elevation in the code table, and then updates its label through RCInfoSet.
        /// </summary>
        private void RCNTDQSet(BlockReference blockRC)
        {
            var n = blockRC.GetBlockName();
            var attribute = blockRC.ObjectId.GetDynBlockValue("类型") ?? "";
            // The type depends on both the block name and the dynamic 类型 value; a missing property
            // counts as "", which matches only entries with an empty Attribute.
            var rcType = TaoguanArgs.listBlockNameData.Where(d => d.BlockName == n && d.Attribute == attribute).Select(x=>x.Type).FirstOrDefault<string>();
            blockRC.ObjectId.AddXData("类型", rcType);
            string rcSize;
            switch (rcType)
            {
                case "油网滤尘器预留洞":
                    // Size text joins two properties with "x", e.g. 长度 800 and 高度 400 → "800x400";
                    // a round duct opening becomes "D" + 尺寸, e.g. "D200".
                    rcSize = blockRC.ObjectId.GetDynBlockValue("长度") + "x" + blockRC.ObjectId.GetDynBlockValue("高度");
                    break;
                case "风管穿墙预留洞":
                    if (attribute == "矩形")
                    {
                        rcSize = blockRC.ObjectId.GetDynBlockValue("尺寸") + "x" + blockRC.ObjectId.GetDynBlockValue("高度");
                    }
                    else
                    {
                        rcSize = "D" + blockRC.ObjectId.GetDynBlockValue("尺寸");
                    }
                    break;
                default:
                    rcSize = blockRC.ObjectId.GetDynBlockValue("尺寸");
                    break;
            }
            blockRC.ObjectId.AddXData("尺寸", rcSize);
            string rcLaji;
            string rcCode;
            string rcRemark;
            string rcElevation;
            // For 电气 the detail comes from the block and is appended to the type for the code
            // lookup. The elevation comes from the first group's elevation combo unless it shows
            // "自定义".
            if (subject == "电气")
            {
                rcLaji= blockRC.ObjectId.GetDynBlockValue("大样");
                var r = (from d in TaoguanArgs.listSubjectCodeData
                         where d.Type == rcType +rcLaji && d.Size == rcSize
                         select d).FirstOrDefault<TaoguanArgs.RcData>();
                rcCode = r != null ? r.Code : "自定义";
                if (cb13.Text != "自定义")
                {
                    rcElevation = cb13.Text;
                }
                else
                {
                    rcElevation = r != null ? r.Elevation:"自定义";
                }
            }
            else
            {
                rcLaji = TaoguanArgs.listSubjectCodeData.Where(d => d.Type == rcType).Select(x => x.Detail).FirstOrDefault<string>();
                var r = (from d in TaoguanArgs.listSubjectCodeData
                         where d.Type == rcType && d.Size == rcSize
                         select d).FirstOrDefault<TaoguanArgs.RcData>();
                rcCode = r != null ?  r.Code : "自定义";
                rcElevation = r != null ?r.Elevation : "自定义";
            }

            blockRC.ObjectId.AddXData("大样", rcLaji);
            blockRC.ObjectId.AddXData("代号", rcCode);
            blockRC.ObjectId.AddXData("标高", rcElevation);
            blockRC.ObjectId.AddXData("专业", subject);
            blockRC.ObjectId.AddXData("地区", cbCity.Text);
            rcRemark = TaoguanArgs.listSubjectCodeData.Where(d => d.Type == rcType).Select(x => x.Remark).FirstOrDefault<string>();
            blockRC.ObjectId.AddXData("备注", rcRemark);
                string att = blockRC.ObjectId.GetDynBlockValue("类型") ?? "";
                blockRC.ObjectId.AddXData("单位", TaoguanArgs.listBlockNameData.Where(d => d.BlockName == blockRC.GetBlockName() && d.Attribute == att).Select(x => x.Unit).FirstOrDefault<string>());
            // 墙厚 is kept as "顶板厚", otherwise it must parse as a number and is rounded to a whole
            // number away from zero, e.g. "199.5" → "200". A result of "0" is stored as an empty
            // value.
            string blockRCQH = blockRC.ObjectId.GetDynBlockValue("墙厚") == "顶板厚" ? "顶板厚" : Math.Round(Convert.ToDouble(blockRC.ObjectId.GetDynBlockValue("墙厚")), 0, MidpointRounding.AwayFromZero).ToString();
            blockRC.ObjectId.AddXData("墙厚",blockRCQH == "0" ? "" : blockRCQH);
            RCInfoSet(blockRC);
        }
        
        /// <summary>
        /// Updates or creates the label linked to a sleeve. A label is linked when its RCHandle
        /// XData equals the sleeve's handle, and only its code and elevation attributes are filled
        /// from the sleeve's XData.
        /// </summary>
        private void RCInfoSet(BlockReference blockRC)
        {
            Database db = CAD.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                Dictionary<string, string> attdic = new Dictionary<string, string>()
                {
                    { "代号",blockRC.ObjectId.GetXDataValue("代号")},
                    { "标高",blockRC.ObjectId.GetXDataValue( "标高")}
                };
                // Reuse path: a label already points at this sleeve, so it is moved onto the
                // sleeve and refreshed instead of inserting a new one.
                if (blockRCInfo.Select(d => d.ObjectId.GetXDataValue("RCHandle")).ToList().Contains(blockRC.Handle.ToString()))
                {
                    // Walks backwards and stops after the first label with a matching handle.
                    for (int i = blockRCInfo.Count() - 1; i >= 0; i--)
                    {
                        if (blockRC.Handle.ToString() == blockRCInfo[i].ObjectId.GetXDataValue("RCHandle"))
                        {
                            // Moves the label by the vector from its own position to the sleeve
                            // position, so it lands on the sleeve.
                            blockRCInfo[i].Move(blockRCInfo[i].Position, blockRC.Position);
                            blockRCInfo[i].ObjectId.UpdateAttributesInBlock(attdic);
                            if (ckFollowLayer.Checked)
                            {
                                blockRCInfo[i].Layer = blockRC.Layer;
                                // Color index 2 is set together with the sleeve's layer whenever
                                // follow-layer is on.
                                blockRCInfo[i].ColorIndex = 2;
                            }
                            if (ckUserdefined.Checked)
                            {
                                TaoguanTools.CheckRC(blockRC.ObjectId, blockRCInfo[i].ObjectId);
                            }
                            TaoguanTools.ConvertInfo(blockRCInfo[i].ObjectId, blockRC);
                            // Removing the reused label keeps ButtonOK_Click from erasing it. The
                            // loop below erases any further labels pointing at the same sleeve and
                            // drops them from the list, so they are not erased twice.
                            blockRCInfo.Remove(blockRCInfo[i]);
                            foreach (var y in blockRCInfo.ToList())
                            {
                                if (y.ObjectId.GetXDataValue("RCHandle") == blockRC.Handle.ToString())
                                {
                                    y.ObjectId.Erase();
                                    blockRCInfo.Remove(y);
                                }
                            }
                            break;
                        }
                    }
                }
                else
                {
                    // Saved leader offsets and X scale read from the sleeve; all three must be
                    // present for the stored placement to be used.
                    var x = blockRC.ObjectId.GetXDataValue("坐标X");
                    var y = blockRC.ObjectId.GetXDataValue("坐标Y");
                    var z = blockRC.ObjectId.GetXDataValue("比例X");
                    string blockName= subject == "暖通" ? TaoguanArgs.blockRCInfo : TaoguanArgs.blockRCInfoMi;
                    var rcObj = CommonTools.ImportAndAddTaoguan(db,blockName, new Scale3d(scale), angle, attdic, blockRC.Position, false);
                    BlockReference blockRef = rcObj.GetObject(OpenMode.ForWrite) as BlockReference;
                    if(x != "" && y != "" && z != "")
                    {
                        if (rbIgnorePosition.Checked)
                        {
                            rcObj.SetDynBlockValue("Position1 X", Convert.ToDouble(x));
                            rcObj.SetDynBlockValue("Position1 Y", Convert.ToDouble(y));
                            // Restores the stored X scale times the drawing scale, e.g. stored -1
                            // at 1:100 → X = -100, so a stored mirror survives. Y and Z use the
                            // plain drawing scale.
                            blockRef.ScaleFactors = new Scale3d(Convert.ToDouble(z)*scale,scale,scale);
                        }
                        else
                        {
                            rcObj.SetDynBlockValue("Position1 X", Convert.ToDouble(nudX.Value));
                            rcObj.SetDynBlockValue("Position1 Y", Convert.ToDouble(nudY.Value));
                            if (rbLeft.Checked)
                            {
                                // Left direction here mirrors the new label by negating its X
                                // scale, whereas the branch below sets the LeftRight dynamic
                                // property to 1 instead.
                                blockRef.ScaleFactors = new Scale3d(-blockRef.ScaleFactors.X , blockRef.ScaleFactors.Y, blockRef.ScaleFactors.Z);
                            }
                        }
                    }
                    else
                    {
                        rcObj.SetDynBlockValue("Position1 X", Convert.ToDouble(nudX.Value));
                        rcObj.SetDynBlockValue("Position1 Y", Convert.ToDouble(nudY.Value));
                        if (rbLeft.Checked)
                        {
                            rcObj.SetDynBlockValue("LeftRight", Convert.ToInt16(1));
                        }
                    }
                    if (ckFollowLayer.Checked)
                    {
                            blockRef.Layer = blockRC.Layer;
                            blockRef.ColorIndex = 2;
                    }
                    if (ckUserdefined.Checked)
                    {
                        TaoguanTools.CheckRC(blockRC.ObjectId, blockRef.ObjectId);
                    }
                    blockRef.DowngradeOpen();
                    // Records the sleeve's handle on the new label; later runs use it to find and
                    // reuse this label.
                    rcObj.AddXData("RCHandle",blockRC.Handle.ToString());
                    TaoguanTools.ConvertInfo(rcObj, blockRC);
                }
                tr.Commit();
            }
        }

        /// <summary>
        /// Writes every titled group's combo texts to the INI under section discipline + pipe and
        /// key group text + combo Tag. RCGPSSet reads these on OK.
        /// </summary>
        private void BtSave_Click(object sender, EventArgs e)
        {
            foreach (GroupBox gb in this.gbRC.Controls.OfType<GroupBox>())
            {
                GroupBox GB = (gb as GroupBox);
                if(GB.Text != "")
                {
                    foreach (ComboBox cb in gb.Controls.OfType<ComboBox>())
                    {
                        ComboBox CB = (cb as ComboBox);
                        Commands.WriteIniValue(subject+ cbPipe.Text, GB.Text + CB.Tag.ToString() , CB.Text);
                    }
                }
            }
            MessageBox.Show( cbPipe.Text + "管线设置已保存。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Lets only digits and backspace (char 8) through; any other key press is marked handled
        /// and dropped.
        /// </summary>
        private void CbSize_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(Char.IsNumber(e.KeyChar) || e.KeyChar == 8))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Returns the parameter group box that directly contains the given combo, or null when
        /// none does.
        /// </summary>
        private GroupBox GetGb(ComboBox cbb)
        {
            foreach (GroupBox gb in this.gbRC.Controls.OfType<GroupBox>())
            {
                foreach (ComboBox cb in gb.Controls.OfType<ComboBox>())
                {
                    if(cbb == cb)
                    {
                        return gb;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Recomputes the code shown in a group's read-only text box from its type and size combos.
        /// If any combo in the group is empty, it returns without changing the box.
        /// </summary>
        private void Cb_SelectedIndexChanged(object sender, EventArgs e)
        {
            string a = "";
            string b = "";
            var gb = GetGb(sender as ComboBox);
            foreach (ComboBox cb in gb.Controls.OfType<ComboBox>())
            {
                if (cb.Text == "")
                {
                    return;
                }
                if (cb.Tag.ToString() == "类型")
                {
                    a = cb.Text;
                }
                if (cb.Tag.ToString() == "尺寸")
                {
                    b = cb.Text;
                }
            }
            foreach (TextBox tb in gb.Controls.OfType<TextBox>())
            {
                // ConvertCode returns null when no record matches the type and size, which shows
                // "自定义".
                if (TaoguanTools.ConvertCode(a, b, TaoguanArgs.listSubjectCodeData) != null)
                {
                    tb.Text = TaoguanTools.ConvertCode(a, b, TaoguanArgs.listSubjectCodeData).Code;
                }
                else
                {
                    tb.Text = "自定义";
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Group boxes gb1–gb6 carry Tags "1"–"6" and their combos carry Tags 类型/尺寸/标高.
        /// cbPipe_SelectedIndexChanged and BtSave_Click locate boxes and INI keys by these Tags.
        /// Only the type and size combos raise Cb_SelectedIndexChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.cb11 = new System.Windows.Forms.ComboBox();
            this.lbTypeA = new System.Windows.Forms.Label();
            this.cb12 = new System.Windows.Forms.ComboBox();
            this.lbSizeA = new System.Windows.Forms.Label();
            this.cb13 = new System.Windows.Forms.ComboBox();
            this.lbElevationA = new System.Windows.Forms.Label();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.pbA = new System.Windows.Forms.PictureBox();
            this.tbr1 = new System.Windows.Forms.TextBox();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.cb22 = new System.Windows.Forms.ComboBox();
            this.pbC = new System.Windows.Forms.PictureBox();
            this.lbElevationC = new System.Windows.Forms.Label();
            this.lbSizeC = new System.Windows.Forms.Label();
            this.lbTypeC = new System.Windows.Forms.Label();
            this.cb23 = new System.Windows.Forms.ComboBox();
            this.cb21 = new System.Windows.Forms.ComboBox();
            this.tbr2 = new System.Windows.Forms.TextBox();
            this.gb3 = new System.Windows.Forms.GroupBox();
            this.cb32 = new System.Windows.Forms.ComboBox();
            this.pbCommon = new System.Windows.Forms.PictureBox();
            this.lbElevationCommon = new System.Windows.Forms.Label();
            this.lbSizeCommon = new System.Windows.Forms.Label();
            this.lbTypeCommon = new System.Windows.Forms.Label();
            this.cb33 = new System.Windows.Forms.ComboBox();
            this.cb31 = new System.Windows.Forms.ComboBox();
            this.tbr3 = new System.Windows.Forms.TextBox();
            this.gb4 = new System.Windows.Forms.GroupBox();
            this.cb42 = new System.Windows.Forms.ComboBox();
            this.pbRoof = new System.Windows.Forms.PictureBox();
            this.lbElevationRoof = new System.Windows.Forms.Label();
            this.lbSizeRoof = new System.Windows.Forms.Label();
            this.lbTypeRoof = new System.Windows.Forms.Label();
            this.cb43 = new System.Windows.Forms.ComboBox();
            this.cb41 = new System.Windows.Forms.ComboBox();
            this.tbr4 = new System.Windows.Forms.TextBox();
            this.gbRC = new System.Windows.Forms.GroupBox();
            this.gb6 = new System.Windows.Forms.GroupBox();
            this.cb62 = new System.Windows.Forms.ComboBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cb63 = new System.Windows.Forms.ComboBox();
            this.cb61 = new System.Windows.Forms.ComboBox();
            this.tbr6 = new System.Windows.Forms.TextBox();
            this.gb5 = new System.Windows.Forms.GroupBox();
            this.cb52 = new System.Windows.Forms.ComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cb53 = new System.Windows.Forms.ComboBox();
            this.cb51 = new System.Windows.Forms.ComboBox();
            this.tbr5 = new System.Windows.Forms.TextBox();
            this.lbNo = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.btSave = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.nudY = new System.Windows.Forms.NumericUpDown();
            this.nudX = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.cbScale = new System.Windows.Forms.ComboBox();
            this.gbbz = new System.Windows.Forms.GroupBox();
            this.ckUserdefined = new System.Windows.Forms.CheckBox();
            this.ckFollowLayer = new System.Windows.Forms.CheckBox();
            this.gbDirection = new System.Windows.Forms.GroupBox();
            this.rbLeft = new System.Windows.Forms.RadioButton();
            this.rbRight = new System.Windows.Forms.RadioButton();
            this.gbPosition = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.gbInfo = new System.Windows.Forms.GroupBox();
            this.rbCoverInfo = new System.Windows.Forms.RadioButton();
            this.rbIngoreInfo = new System.Windows.Forms.RadioButton();
            this.gbLocation = new System.Windows.Forms.GroupBox();
            this.rbCoverPosition = new System.Windows.Forms.RadioButton();
            this.rbIgnorePosition = new System.Windows.Forms.RadioButton();
            this.cbSubject = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbPipe = new System.Windows.Forms.ComboBox();
            this.lbPipe = new System.Windows.Forms.Label();
            this.lbLayer = new System.Windows.Forms.Label();
            this.tbLayer = new System.Windows.Forms.TextBox();
            this.cbCity = new System.Windows.Forms.ComboBox();
            this.lbArea = new System.Windows.Forms.Label();
            this.btSelect = new System.Windows.Forms.Button();
            this.gb1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbA)).BeginInit();
            this.gb2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbC)).BeginInit();
            this.gb3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCommon)).BeginInit();
            this.gb4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbRoof)).BeginInit();
            this.gbRC.SuspendLayout();
            this.gb6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.gb5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudX)).BeginInit();
            this.gbbz.SuspendLayout();
            this.gbDirection.SuspendLayout();
            this.gbPosition.SuspendLayout();
            this.gbInfo.SuspendLayout();
            this.gbLocation.SuspendLayout();
            this.SuspendLayout();
            // 
            // cb11
            // 
            this.cb11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb11.FormattingEnabled = true;
            this.cb11.Location = new System.Drawing.Point(94, 27);
            this.cb11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb11.Name = "cb11";
            this.cb11.Size = new System.Drawing.Size(125, 25);
            this.cb11.TabIndex = 5;
            this.cb11.Tag = "类型";
            this.cb11.SelectedIndexChanged += new System.EventHandler(this.Cb_SelectedIndexChanged);
            // 
            // lbTypeA
            // 
            this.lbTypeA.AutoSize = true;
            this.lbTypeA.Location = new System.Drawing.Point(61, 31);
            this.lbTypeA.Name = "lbTypeA";
            this.lbTypeA.Size = new System.Drawing.Size(32, 17);
            this.lbTypeA.TabIndex = 6;
            this.lbTypeA.Text = "类型";
            // 
            // cb12
            // 
            this.cb12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb12.FormattingEnabled = true;
            this.cb12.Location = new System.Drawing.Point(256, 27);
            this.cb12.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb12.MaxLength = 4;
            this.cb12.Name = "cb12";
            this.cb12.Size = new System.Drawing.Size(80, 25);
            this.cb12.TabIndex = 5;
            this.cb12.Tag = "尺寸";
            this.cb12.SelectedIndexChanged += new System.EventHandler(this.Cb_SelectedIndexChanged);
            // 
            // lbSizeA
            // 
            this.lbSizeA.AutoSize = true;
            this.lbSizeA.Location = new System.Drawing.Point(223, 31);
            this.lbSizeA.Name = "lbSizeA";
            this.lbSizeA.Size = new System.Drawing.Size(32, 17);
            this.lbSizeA.TabIndex = 6;
            this.lbSizeA.Text = "尺寸";
            // 
            // cb13
            // 
            this.cb13.FormattingEnabled = true;
            this.cb13.Location = new System.Drawing.Point(416, 27);
            this.cb13.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb13.Name = "cb13";
            this.cb13.Size = new System.Drawing.Size(93, 25);
            this.cb13.TabIndex = 5;
            this.cb13.Tag = "标高";
            // 
            // lbElevationA
            // 
            this.lbElevationA.AutoSize = true;
            this.lbElevationA.Location = new System.Drawing.Point(382, 31);
            this.lbElevationA.Name = "lbElevationA";
            this.lbElevationA.Size = new System.Drawing.Size(32, 17);
            this.lbElevationA.TabIndex = 6;
            this.lbElevationA.Text = "标高";
            // 
            // gb1
            // 
            this.gb1.Controls.Add(this.cb12);
            this.gb1.Controls.Add(this.pbA);
            this.gb1.Controls.Add(this.lbElevationA);
            this.gb1.Controls.Add(this.lbSizeA);
            this.gb1.Controls.Add(this.lbTypeA);
            this.gb1.Controls.Add(this.cb13);
            this.gb1.Controls.Add(this.cb11);
            this.gb1.Controls.Add(this.tbr1);
            this.gb1.Location = new System.Drawing.Point(7, 15);
            this.gb1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb1.Name = "gb1";
            this.gb1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb1.Size = new System.Drawing.Size(519, 64);
            this.gb1.TabIndex = 8;
            this.gb1.TabStop = false;
            this.gb1.Tag = "1";
            // 
            // pbA
            // 
            this.pbA.Location = new System.Drawing.Point(7, 22);
            this.pbA.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbA.Name = "pbA";
            this.pbA.Size = new System.Drawing.Size(50, 35);
            this.pbA.TabIndex = 7;
            this.pbA.TabStop = false;
            // 
            // tbr1
            // 
            this.tbr1.BackColor = System.Drawing.SystemColors.Control;
            this.tbr1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbr1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tbr1.Location = new System.Drawing.Point(342, 31);
            this.tbr1.Name = "tbr1";
            this.tbr1.ReadOnly = true;
            this.tbr1.Size = new System.Drawing.Size(35, 16);
            this.tbr1.TabIndex = 23;
            this.tbr1.TabStop = false;
            // 
            // gb2
            // 
            this.gb2.Controls.Add(this.cb22);
            this.gb2.Controls.Add(this.pbC);
            this.gb2.Controls.Add(this.lbElevationC);
            this.gb2.Controls.Add(this.lbSizeC);
            this.gb2.Controls.Add(this.lbTypeC);
            this.gb2.Controls.Add(this.cb23);
            this.gb2.Controls.Add(this.cb21);
            this.gb2.Controls.Add(this.tbr2);
            this.gb2.Location = new System.Drawing.Point(7, 90);
            this.gb2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb2.Name = "gb2";
            this.gb2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb2.Size = new System.Drawing.Size(519, 64);
            this.gb2.TabIndex = 8;
            this.gb2.TabStop = false;
            this.gb2.Tag = "2";
            // 
            // cb22
            // 
            this.cb22.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb22.FormattingEnabled = true;
            this.cb22.Location = new System.Drawing.Point(256, 27);
            this.cb22.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb22.Name = "cb22";
            this.cb22.Size = new System.Drawing.Size(80, 25);
            this.cb22.TabIndex = 5;
            this.cb22.Tag = "尺寸";
            this.cb22.SelectedIndexChanged += new System.EventHandler(this.Cb_SelectedIndexChanged);
            // 
            // pbC
            // 
            this.pbC.InitialImage = null;
            this.pbC.Location = new System.Drawing.Point(7, 22);
            this.pbC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbC.Name = "pbC";
            this.pbC.Size = new System.Drawing.Size(50, 35);
            this.pbC.TabIndex = 7;
            this.pbC.TabStop = false;
            // 
            // lbElevationC
            // 
            this.lbElevationC.AutoSize = true;
            this.lbElevationC.Location = new System.Drawing.Point(382, 31);
            this.lbElevationC.Name = "lbElevationC";
            this.lbElevationC.Size = new System.Drawing.Size(32, 17);
            this.lbElevationC.TabIndex = 6;
            this.lbElevationC.Text = "标高";
            // 
            // lbSizeC
            // 
            this.lbSizeC.AutoSize = true;
            this.lbSizeC.Location = new System.Drawing.Point(223, 31);
            this.lbSizeC.Name = "lbSizeC";
            this.lbSizeC.Size = new System.Drawing.Size(32, 17);
            this.lbSizeC.TabIndex = 6;
            this.lbSizeC.Text = "尺寸";
            // 
            // lbTypeC
            // 
            this.lbTypeC.AutoSize = true;
            this.lbTypeC.Location = new System.Drawing.Point(61, 31);
            this.lbTypeC.Name = "lbTypeC";
            this.lbTypeC.Size = new System.Drawing.Size(32, 17);
            this.lbTypeC.TabIndex = 6;
            this.lbTypeC.Text = "类型";
            // 
            // cb23
            // 
            this.cb23.FormattingEnabled = true;
            this.cb23.Location = new System.Drawing.Point(416, 27);
            this.cb23.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb23.Name = "cb23";
            this.cb23.Size = new System.Drawing.Size(93, 25);
            this.cb23.TabIndex = 5;
            this.cb23.Tag = "标高";
            // 
            // cb21
            // 
            this.cb21.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb21.FormattingEnabled = true;
            this.cb21.Location = new System.Drawing.Point(94, 27);
            this.cb21.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb21.Name = "cb21";
            this.cb21.Size = new System.Drawing.Size(125, 25);
            this.cb21.TabIndex = 5;
            this.cb21.Tag = "类型";
            this.cb21.SelectedIndexChanged += new System.EventHandler(this.Cb_SelectedIndexChanged);
            // 
            // tbr2
            // 
            this.tbr2.BackColor = System.Drawing.SystemColors.Control;
            this.tbr2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbr2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tbr2.Location = new System.Drawing.Point(342, 31);
            this.tbr2.Name = "tbr2";
            this.tbr2.ReadOnly = true;
            this.tbr2.Size = new System.Drawing.Size(35, 16);
            this.tbr2.TabIndex = 23;
            this.tbr2.TabStop = false;
            // 
            // gb3
            // 
            this.gb3.Controls.Add(this.cb32);
            this.gb3.Controls.Add(this.pbCommon);
            this.gb3.Controls.Add(this.lbElevationCommon);
            this.gb3.Controls.Add(this.lbSizeCommon);
            this.gb3.Controls.Add(this.lbTypeCommon);
            this.gb3.Controls.Add(this.cb33);
            this.gb3.Controls.Add(this.cb31);
            this.gb3.Controls.Add(this.tbr3);
            this.gb3.Location = new System.Drawing.Point(7, 165);
            this.gb3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb3.Name = "gb3";
            this.gb3.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb3.Size = new System.Drawing.Size(519, 64);
            this.gb3.TabIndex = 8;
            this.gb3.TabStop = false;
            this.gb3.Tag = "3";
            // 
            // cb32
            // 
            this.cb32.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb32.FormattingEnabled = true;
            this.cb32.Location = new System.Drawing.Point(256, 27);
            this.cb32.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb32.Name = "cb32";
            this.cb32.Size = new System.Drawing.Size(80, 25);
            this.cb32.TabIndex = 5;
            this.cb32.Tag = "尺寸";
            this.cb32.SelectedIndexChanged += new System.EventHandler(this.Cb_SelectedIndexChanged);
            // 
            // pbCommon
            // 
            this.pbCommon.InitialImage = null;
            this.pbCommon.Location = new System.Drawing.Point(7, 22);
            this.pbCommon.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbCommon.Name = "pbCommon";
            this.pbCommon.Size = new System.Drawing.Size(50, 35);
            this.pbCommon.TabIndex = 7;
            this.pbCommon.TabStop = false;
            // 
            // lbElevationCommon
            // 
            this.lbElevationCommon.AutoSize = true;
            this.lbElevationCommon.Location = new System.Drawing.Point(382, 31);
            this.lbElevationCommon.Name = "lbElevationCommon";
            this.lbElevationCommon.Size = new System.Drawing.Size(32, 17);
            this.lbElevationCommon.TabIndex = 6;
            this.lbElevationCommon.Text = "标高";
            // 
            // lbSizeCommon
            // 
            this.lbSizeCommon.AutoSize = true;
            this.lbSizeCommon.Location = new System.Drawing.Point(223, 31);
            this.lbSizeCommon.Name = "lbSizeCommon";
            this.lbSizeCommon.Size = new System.Drawing.Size(32, 17);
            this.lbSizeCommon.TabIndex = 6;
            this.lbSizeCommon.Text = "尺寸";
            // 
            // lbTypeCommon
            // 
            this.lbTypeCommon.AutoSize = true;
            this.lbTypeCommon.Location = new System.Drawing.Point(61, 31);
            this.lbTypeCommon.Name = "lbTypeCommon";
            this.lbTypeCommon.Size = new System.Drawing.Size(32, 17);
            this.lbTypeCommon.TabIndex = 6;
            this.lbTypeCommon.Text = "类型";
            // 
            // cb33
            // 
            this.cb33.FormattingEnabled = true;
            this.cb33.Location = new System.Drawing.Point(416, 27);
            this.cb33.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb33.Name = "cb33";
            this.cb33.Size = new System.Drawing.Size(93, 25);
            this.cb33.TabIndex = 5;
            this.cb33.Tag = "标高";
            // 
            // cb31
            // 
            this.cb31.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb31.FormattingEnabled = true;
            this.cb31.Location = new System.Drawing.Point(94, 27);
            this.cb31.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb31.Name = "cb31";
            this.cb31.Size = new System.Drawing.Size(125, 25);
            this.cb31.TabIndex = 5;
            this.cb31.Tag = "类型";
            this.cb31.SelectedIndexChanged += new System.EventHandler(this.Cb_SelectedIndexChanged);
            // 
            // tbr3
            // 
            this.tbr3.BackColor = System.Drawing.SystemColors.Control;
            this.tbr3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbr3.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tbr3.Location = new System.Drawing.Point(342, 31);
            this.tbr3.Name = "tbr3";
            this.tbr3.ReadOnly = true;
            this.tbr3.Size = new System.Drawing.Size(35, 16);
            this.tbr3.TabIndex = 23;
            this.tbr3.TabStop = false;
            // 
            // gb4
            // 
            this.gb4.Controls.Add(this.cb42);
            this.gb4.Controls.Add(this.pbRoof);
            this.gb4.Controls.Add(this.lbElevationRoof);
            this.gb4.Controls.Add(this.lbSizeRoof);
            this.gb4.Controls.Add(this.lbTypeRoof);
            this.gb4.Controls.Add(this.cb43);
            this.gb4.Controls.Add(this.cb41);
            this.gb4.Controls.Add(this.tbr4);
            this.gb4.Location = new System.Drawing.Point(7, 240);
            this.gb4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb4.Name = "gb4";
            this.gb4.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb4.Size = new System.Drawing.Size(519, 64);
            this.gb4.TabIndex = 8;
            this.gb4.TabStop = false;
            this.gb4.Tag = "4";
            // 
            // cb42
            // 
            this.cb42.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb42.FormattingEnabled = true;
            this.cb42.Location = new System.Drawing.Point(256, 27);
            this.cb42.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb42.Name = "cb42";
            this.cb42.Size = new System.Drawing.Size(80, 25);
            this.cb42.TabIndex = 5;
            this.cb42.Tag = "尺寸";
            this.cb42.SelectedIndexChanged += new System.EventHandler(this.Cb_SelectedIndexChanged);
            // 
            // pbRoof
            // 
            this.pbRoof.InitialImage = null;
            this.pbRoof.Location = new System.Drawing.Point(7, 22);
            this.pbRoof.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbRoof.Name = "pbRoof";
            this.pbRoof.Size = new System.Drawing.Size(50, 35);
            this.pbRoof.TabIndex = 7;
            this.pbRoof.TabStop = false;
            // 
            // lbElevationRoof
            // 
            this.lbElevationRoof.AutoSize = true;
            this.lbElevationRoof.Location = new System.Drawing.Point(382, 31);
            this.lbElevationRoof.Name = "lbElevationRoof";
            this.lbElevationRoof.Size = new System.Drawing.Size(32, 17);
            this.lbElevationRoof.TabIndex = 6;
            this.lbElevationRoof.Text = "标高";
            // 
            // lbSizeRoof
            // 
            this.lbSizeRoof.AutoSize = true;
            this.lbSizeRoof.Location = new System.Drawing.Point(223, 31);
            this.lbSizeRoof.Name = "lbSizeRoof";
            this.lbSizeRoof.Size = new System.Drawing.Size(32, 17);
            this.lbSizeRoof.TabIndex = 6;
            this.lbSizeRoof.Text = "尺寸";
            // 
            // lbTypeRoof
            // 
            this.lbTypeRoof.AutoSize = true;
            this.lbTypeRoof.Location = new System.Drawing.Point(61, 31);
            this.lbTypeRoof.Name = "lbTypeRoof";
            this.lbTypeRoof.Size = new System.Drawing.Size(32, 17);
            this.lbTypeRoof.TabIndex = 6;
            this.lbTypeRoof.Text = "类型";
            // 
            // cb43
            // 
            this.cb43.FormattingEnabled = true;
            this.cb43.Location = new System.Drawing.Point(416, 27);
            this.cb43.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb43.Name = "cb43";
            this.cb43.Size = new System.Drawing.Size(93, 25);
            this.cb43.TabIndex = 5;
            this.cb43.Tag = "标高";
            // 
            // cb41
            // 
            this.cb41.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb41.FormattingEnabled = true;
            this.cb41.Location = new System.Drawing.Point(94, 27);
            this.cb41.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb41.Name = "cb41";
            this.cb41.Size = new System.Drawing.Size(125, 25);
            this.cb41.TabIndex = 5;
            this.cb41.Tag = "类型";
            this.cb41.SelectedIndexChanged += new System.EventHandler(this.Cb_SelectedIndexChanged);
            // 
            // tbr4
            // 
            this.tbr4.BackColor = System.Drawing.SystemColors.Control;
            this.tbr4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbr4.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tbr4.Location = new System.Drawing.Point(342, 31);
            this.tbr4.Name = "tbr4";
            this.tbr4.ReadOnly = true;
            this.tbr4.Size = new System.Drawing.Size(35, 16);
            this.tbr4.TabIndex = 23;
            this.tbr4.TabStop = false;
            // 
            // gbRC
            // 
            this.gbRC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbRC.Controls.Add(this.gb6);
            this.gbRC.Controls.Add(this.gb5);
            this.gbRC.Controls.Add(this.gb4);
            this.gbRC.Controls.Add(this.gb3);
            this.gbRC.Controls.Add(this.gb2);
            this.gbRC.Controls.Add(this.gb1);
            this.gbRC.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbRC.Location = new System.Drawing.Point(22, 45);
            this.gbRC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbRC.Name = "gbRC";
            this.gbRC.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbRC.Size = new System.Drawing.Size(537, 476);
            this.gbRC.TabIndex = 9;
            this.gbRC.TabStop = false;
            this.gbRC.Text = "套管设置";
            // 
            // gb6
            // 
            this.gb6.Controls.Add(this.cb62);
            this.gb6.Controls.Add(this.pictureBox2);
            this.gb6.Controls.Add(this.label8);
            this.gb6.Controls.Add(this.label9);
            this.gb6.Controls.Add(this.label10);
            this.gb6.Controls.Add(this.cb63);
            this.gb6.Controls.Add(this.cb61);
            this.gb6.Controls.Add(this.tbr6);
            this.gb6.Location = new System.Drawing.Point(7, 390);
            this.gb6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb6.Name = "gb6";
            this.gb6.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb6.Size = new System.Drawing.Size(519, 64);
            this.gb6.TabIndex = 8;
            this.gb6.TabStop = false;
            this.gb6.Tag = "6";
            // 
            // cb62
            // 
            this.cb62.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb62.FormattingEnabled = true;
            this.cb62.Location = new System.Drawing.Point(256, 27);
            this.cb62.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb62.Name = "cb62";
            this.cb62.Size = new System.Drawing.Size(80, 25);
            this.cb62.TabIndex = 5;
            this.cb62.Tag = "尺寸";
            this.cb62.SelectedIndexChanged += new System.EventHandler(this.Cb_SelectedIndexChanged);
            // 
            // pictureBox2
            // 
            this.pictureBox2.InitialImage = null;
            this.pictureBox2.Location = new System.Drawing.Point(7, 22);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(50, 35);
            this.pictureBox2.TabIndex = 7;
            this.pictureBox2.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(382, 31);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(32, 17);
            this.label8.TabIndex = 6;
            this.label8.Text = "标高";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(223, 31);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(32, 17);
            this.label9.TabIndex = 6;
            this.label9.Text = "尺寸";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(61, 31);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(32, 17);
            this.label10.TabIndex = 6;
            this.label10.Text = "类型";
            // 
            // cb63
            // 
            this.cb63.FormattingEnabled = true;
            this.cb63.Location = new System.Drawing.Point(416, 27);
            this.cb63.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb63.Name = "cb63";
            this.cb63.Size = new System.Drawing.Size(93, 25);
            this.cb63.TabIndex = 5;
            this.cb63.Tag = "标高";
            // 
            // cb61
            // 
            this.cb61.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb61.FormattingEnabled = true;
            this.cb61.Location = new System.Drawing.Point(94, 27);
            this.cb61.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb61.Name = "cb61";
            this.cb61.Size = new System.Drawing.Size(125, 25);
            this.cb61.TabIndex = 5;
            this.cb61.Tag = "类型";
            this.cb61.SelectedIndexChanged += new System.EventHandler(this.Cb_SelectedIndexChanged);
            // 
            // tbr6
            // 
            this.tbr6.BackColor = System.Drawing.SystemColors.Control;
            this.tbr6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbr6.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tbr6.Location = new System.Drawing.Point(342, 31);
            this.tbr6.Name = "tbr6";
            this.tbr6.ReadOnly = true;
            this.tbr6.Size = new System.Drawing.Size(35, 16);
            this.tbr6.TabIndex = 23;
            this.tbr6.TabStop = false;
            // 
            // gb5
            // 
            this.gb5.Controls.Add(this.cb52);
            this.gb5.Controls.Add(this.pictureBox1);
            this.gb5.Controls.Add(this.label5);
            this.gb5.Controls.Add(this.label6);
            this.gb5.Controls.Add(this.label7);
            this.gb5.Controls.Add(this.cb53);
            this.gb5.Controls.Add(this.cb51);
            this.gb5.Controls.Add(this.tbr5);
            this.gb5.Location = new System.Drawing.Point(7, 315);
            this.gb5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb5.Name = "gb5";
            this.gb5.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb5.Size = new System.Drawing.Size(519, 64);
            this.gb5.TabIndex = 8;
            this.gb5.TabStop = false;
            this.gb5.Tag = "5";
            // 
            // cb52
            // 
            this.cb52.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb52.FormattingEnabled = true;
            this.cb52.Location = new System.Drawing.Point(256, 27);
            this.cb52.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb52.Name = "cb52";
            this.cb52.Size = new System.Drawing.Size(80, 25);
            this.cb52.TabIndex = 5;
            this.cb52.Tag = "尺寸";
            this.cb52.SelectedIndexChanged += new System.EventHandler(this.Cb_SelectedIndexChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(7, 22);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(50, 35);
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(382, 31);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 17);
            this.label5.TabIndex = 6;
            this.label5.Text = "标高";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(223, 31);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(32, 17);
            this.label6.TabIndex = 6;
            this.label6.Text = "尺寸";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(61, 31);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(32, 17);
            this.label7.TabIndex = 6;
            this.label7.Text = "类型";
            // 
            // cb53
            // 
            this.cb53.FormattingEnabled = true;
            this.cb53.Location = new System.Drawing.Point(416, 27);
            this.cb53.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb53.Name = "cb53";
            this.cb53.Size = new System.Drawing.Size(93, 25);
            this.cb53.TabIndex = 5;
            this.cb53.Tag = "标高";
            // 
            // cb51
            // 
            this.cb51.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb51.FormattingEnabled = true;
            this.cb51.Location = new System.Drawing.Point(94, 27);
            this.cb51.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb51.Name = "cb51";
            this.cb51.Size = new System.Drawing.Size(125, 25);
            this.cb51.TabIndex = 5;
            this.cb51.Tag = "类型";
            this.cb51.SelectedIndexChanged += new System.EventHandler(this.Cb_SelectedIndexChanged);
            // 
            // tbr5
            // 
            this.tbr5.BackColor = System.Drawing.SystemColors.Control;
            this.tbr5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbr5.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tbr5.Location = new System.Drawing.Point(342, 31);
            this.tbr5.Name = "tbr5";
            this.tbr5.ReadOnly = true;
            this.tbr5.Size = new System.Drawing.Size(35, 16);
            this.tbr5.TabIndex = 23;
            this.tbr5.TabStop = false;
            // 
            // lbNo
            // 
            this.lbNo.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lbNo.AutoSize = true;
            this.lbNo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbNo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbNo.Location = new System.Drawing.Point(102, 655);
            this.lbNo.Name = "lbNo";
            this.lbNo.Size = new System.Drawing.Size(32, 17);
            this.lbNo.TabIndex = 10;
            this.lbNo.Text = "数量";
            this.lbNo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCancel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonCancel.Location = new System.Drawing.Point(484, 647);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 32);
            this.buttonCancel.TabIndex = 14;
            this.buttonCancel.Text = "取消 (&C)";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonOK.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonOK.Location = new System.Drawing.Point(400, 647);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 32);
            this.buttonOK.TabIndex = 13;
            this.buttonOK.Text = "确定 (&O)";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // btSave
            // 
            this.btSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btSave.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btSave.Location = new System.Drawing.Point(298, 647);
            this.btSave.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(75, 32);
            this.btSave.TabIndex = 13;
            this.btSave.Text = "保存 (&S)";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.BtSave_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(19, 17);
            this.label1.TabIndex = 15;
            this.label1.Text = "X:";
            // 
            // nudY
            // 
            this.nudY.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudY.Location = new System.Drawing.Point(31, 50);
            this.nudY.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudY.Name = "nudY";
            this.nudY.Size = new System.Drawing.Size(50, 23);
            this.nudY.TabIndex = 16;
            this.nudY.Value = new decimal(new int[] { 600, 0, 0, 0 });
            // 
            // nudX
            // 
            this.nudX.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudX.Location = new System.Drawing.Point(31, 23);
            this.nudX.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudX.Name = "nudX";
            this.nudX.Size = new System.Drawing.Size(50, 23);
            this.nudX.TabIndex = 16;
            this.nudX.Value = new decimal(new int[] { 1200, 0, 0, 0 });
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(411, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 17);
            this.label2.TabIndex = 17;
            this.label2.Text = "比例：";
            // 
            // cbScale
            // 
            this.cbScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbScale.FormattingEnabled = true;
            this.cbScale.Items.AddRange(new object[] {
            "1:100",
            "1:150"});
            this.cbScale.Location = new System.Drawing.Point(450, 28);
            this.cbScale.Name = "cbScale";
            this.cbScale.Size = new System.Drawing.Size(75, 25);
            this.cbScale.TabIndex = 18;
            // 
            // gbbz
            // 
            this.gbbz.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.gbbz.Controls.Add(this.ckUserdefined);
            this.gbbz.Controls.Add(this.ckFollowLayer);
            this.gbbz.Controls.Add(this.gbDirection);
            this.gbbz.Controls.Add(this.gbPosition);
            this.gbbz.Controls.Add(this.gbInfo);
            this.gbbz.Controls.Add(this.gbLocation);
            this.gbbz.Controls.Add(this.cbScale);
            this.gbbz.Controls.Add(this.label2);
            this.gbbz.Location = new System.Drawing.Point(22, 528);
            this.gbbz.Name = "gbbz";
            this.gbbz.Size = new System.Drawing.Size(537, 110);
            this.gbbz.TabIndex = 19;
            this.gbbz.TabStop = false;
            this.gbbz.Text = "标注设置（对新添加的标注有效）";
            // 
            // ckUserdefined
            // 
            this.ckUserdefined.AutoSize = true;
            this.ckUserdefined.Location = new System.Drawing.Point(333, 71);
            this.ckUserdefined.Name = "ckUserdefined";
            this.ckUserdefined.Size = new System.Drawing.Size(87, 21);
            this.ckUserdefined.TabIndex = 24;
            this.ckUserdefined.Text = "标记自定义";
            this.ckUserdefined.UseVisualStyleBackColor = true;
            // 
            // ckFollowLayer
            // 
            this.ckFollowLayer.AutoSize = true;
            this.ckFollowLayer.Location = new System.Drawing.Point(333, 30);
            this.ckFollowLayer.Name = "ckFollowLayer";
            this.ckFollowLayer.Size = new System.Drawing.Size(75, 21);
            this.ckFollowLayer.TabIndex = 24;
            this.ckFollowLayer.Text = "随套管层";
            this.ckFollowLayer.UseVisualStyleBackColor = true;
            // 
            // gbDirection
            // 
            this.gbDirection.Controls.Add(this.rbLeft);
            this.gbDirection.Controls.Add(this.rbRight);
            this.gbDirection.Location = new System.Drawing.Point(271, 22);
            this.gbDirection.Name = "gbDirection";
            this.gbDirection.Size = new System.Drawing.Size(49, 78);
            this.gbDirection.TabIndex = 21;
            this.gbDirection.TabStop = false;
            this.gbDirection.Text = "方向";
            // 
            // rbLeft
            // 
            this.rbLeft.AutoSize = true;
            this.rbLeft.Location = new System.Drawing.Point(6, 24);
            this.rbLeft.Name = "rbLeft";
            this.rbLeft.Size = new System.Drawing.Size(38, 21);
            this.rbLeft.TabIndex = 19;
            this.rbLeft.Text = "左";
            this.rbLeft.UseVisualStyleBackColor = true;
            // 
            // rbRight
            // 
            this.rbRight.AutoSize = true;
            this.rbRight.Checked = true;
            this.rbRight.Location = new System.Drawing.Point(6, 51);
            this.rbRight.Name = "rbRight";
            this.rbRight.Size = new System.Drawing.Size(38, 21);
            this.rbRight.TabIndex = 19;
            this.rbRight.TabStop = true;
            this.rbRight.Text = "右";
            this.rbRight.UseVisualStyleBackColor = true;
            // 
            // gbPosition
            // 
            this.gbPosition.Controls.Add(this.nudX);
            this.gbPosition.Controls.Add(this.nudY);
            this.gbPosition.Controls.Add(this.label11);
            this.gbPosition.Controls.Add(this.label1);
            this.gbPosition.Location = new System.Drawing.Point(171, 22);
            this.gbPosition.Name = "gbPosition";
            this.gbPosition.Size = new System.Drawing.Size(94, 78);
            this.gbPosition.TabIndex = 21;
            this.gbPosition.TabStop = false;
            this.gbPosition.Text = "引出位置";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 53);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(18, 17);
            this.label11.TabIndex = 15;
            this.label11.Text = "Y:";
            // 
            // gbInfo
            // 
            this.gbInfo.Controls.Add(this.rbCoverInfo);
            this.gbInfo.Controls.Add(this.rbIngoreInfo);
            this.gbInfo.Location = new System.Drawing.Point(12, 22);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Size = new System.Drawing.Size(86, 78);
            this.gbInfo.TabIndex = 20;
            this.gbInfo.TabStop = false;
            this.gbInfo.Text = "已设置";
            // 
            // rbCoverInfo
            // 
            this.rbCoverInfo.AutoSize = true;
            this.rbCoverInfo.Checked = true;
            this.rbCoverInfo.Location = new System.Drawing.Point(5, 24);
            this.rbCoverInfo.Name = "rbCoverInfo";
            this.rbCoverInfo.Size = new System.Drawing.Size(74, 21);
            this.rbCoverInfo.TabIndex = 21;
            this.rbCoverInfo.TabStop = true;
            this.rbCoverInfo.Text = "覆盖信息";
            this.rbCoverInfo.UseVisualStyleBackColor = true;
            // 
            // rbIngoreInfo
            // 
            this.rbIngoreInfo.AutoSize = true;
            this.rbIngoreInfo.Location = new System.Drawing.Point(5, 51);
            this.rbIngoreInfo.Name = "rbIngoreInfo";
            this.rbIngoreInfo.Size = new System.Drawing.Size(74, 21);
            this.rbIngoreInfo.TabIndex = 21;
            this.rbIngoreInfo.Text = "原有信息";
            this.rbIngoreInfo.UseVisualStyleBackColor = true;
            // 
            // gbLocation
            // 
            this.gbLocation.Controls.Add(this.rbCoverPosition);
            this.gbLocation.Controls.Add(this.rbIgnorePosition);
            this.gbLocation.Location = new System.Drawing.Point(104, 22);
            this.gbLocation.Name = "gbLocation";
            this.gbLocation.Size = new System.Drawing.Size(61, 78);
            this.gbLocation.TabIndex = 20;
            this.gbLocation.TabStop = false;
            this.gbLocation.Text = "已定位";
            // 
            // rbCoverPosition
            // 
            this.rbCoverPosition.AutoSize = true;
            this.rbCoverPosition.Checked = true;
            this.rbCoverPosition.Location = new System.Drawing.Point(5, 24);
            this.rbCoverPosition.Name = "rbCoverPosition";
            this.rbCoverPosition.Size = new System.Drawing.Size(50, 21);
            this.rbCoverPosition.TabIndex = 21;
            this.rbCoverPosition.TabStop = true;
            this.rbCoverPosition.Text = "覆盖";
            this.rbCoverPosition.UseVisualStyleBackColor = true;
            // 
            // rbIgnorePosition
            // 
            this.rbIgnorePosition.AutoSize = true;
            this.rbIgnorePosition.Location = new System.Drawing.Point(5, 51);
            this.rbIgnorePosition.Name = "rbIgnorePosition";
            this.rbIgnorePosition.Size = new System.Drawing.Size(50, 21);
            this.rbIgnorePosition.TabIndex = 21;
            this.rbIgnorePosition.Text = "原有";
            this.rbIgnorePosition.UseVisualStyleBackColor = true;
            // 
            // cbSubject
            // 
            this.cbSubject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSubject.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbSubject.FormattingEnabled = true;
            this.cbSubject.Items.AddRange(new object[] {
            "暖通",
            "给排水",
            "电气"});
            this.cbSubject.Location = new System.Drawing.Point(55, 12);
            this.cbSubject.Name = "cbSubject";
            this.cbSubject.Size = new System.Drawing.Size(100, 25);
            this.cbSubject.TabIndex = 20;
            this.cbSubject.SelectedIndexChanged += new System.EventHandler(this.CbSubject_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Green;
            this.label4.Location = new System.Drawing.Point(22, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 17);
            this.label4.TabIndex = 22;
            this.label4.Text = "专业";
            // 
            // cbPipe
            // 
            this.cbPipe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPipe.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbPipe.FormattingEnabled = true;
            this.cbPipe.Items.AddRange(new object[] {
            "暖通",
            "给排水",
            "电气"});
            this.cbPipe.Location = new System.Drawing.Point(337, 12);
            this.cbPipe.Name = "cbPipe";
            this.cbPipe.Size = new System.Drawing.Size(90, 25);
            this.cbPipe.TabIndex = 20;
            this.cbPipe.SelectedIndexChanged += new System.EventHandler(this.cbPipe_SelectedIndexChanged);
            // 
            // lbPipe
            // 
            this.lbPipe.AutoSize = true;
            this.lbPipe.ForeColor = System.Drawing.Color.Green;
            this.lbPipe.Location = new System.Drawing.Point(303, 16);
            this.lbPipe.Name = "lbPipe";
            this.lbPipe.Size = new System.Drawing.Size(32, 17);
            this.lbPipe.TabIndex = 22;
            this.lbPipe.Text = "管线";
            // 
            // lbLayer
            // 
            this.lbLayer.AutoSize = true;
            this.lbLayer.ForeColor = System.Drawing.Color.Green;
            this.lbLayer.Location = new System.Drawing.Point(437, 16);
            this.lbLayer.Name = "lbLayer";
            this.lbLayer.Size = new System.Drawing.Size(44, 17);
            this.lbLayer.TabIndex = 22;
            this.lbLayer.Text = "图层：";
            // 
            // tbLayer
            // 
            this.tbLayer.BackColor = System.Drawing.SystemColors.Control;
            this.tbLayer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbLayer.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tbLayer.Location = new System.Drawing.Point(479, 16);
            this.tbLayer.Name = "tbLayer";
            this.tbLayer.Size = new System.Drawing.Size(80, 16);
            this.tbLayer.TabIndex = 23;
            this.tbLayer.TabStop = false;
            // 
            // cbCity
            // 
            this.cbCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCity.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbCity.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbCity.FormattingEnabled = true;
            this.cbCity.Location = new System.Drawing.Point(199, 12);
            this.cbCity.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbCity.Name = "cbCity";
            this.cbCity.Size = new System.Drawing.Size(90, 25);
            this.cbCity.TabIndex = 11;
            this.cbCity.SelectedIndexChanged += new System.EventHandler(this.cbCity_SelectedIndexChanged);
            // 
            // lbArea
            // 
            this.lbArea.AutoSize = true;
            this.lbArea.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbArea.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbArea.ForeColor = System.Drawing.Color.Green;
            this.lbArea.Location = new System.Drawing.Point(165, 16);
            this.lbArea.Name = "lbArea";
            this.lbArea.Size = new System.Drawing.Size(32, 17);
            this.lbArea.TabIndex = 10;
            this.lbArea.Text = "地区";
            this.lbArea.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btSelect
            // 
            this.btSelect.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btSelect.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btSelect.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btSelect.Location = new System.Drawing.Point(30, 648);
            this.btSelect.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.btSelect.Name = "btSelect";
            this.btSelect.Size = new System.Drawing.Size(67, 30);
            this.btSelect.TabIndex = 24;
            this.btSelect.Text = "重新选择";
            this.btSelect.UseVisualStyleBackColor = true;
            this.btSelect.Click += new System.EventHandler(this.btSelect_Click);
            // 
            // RCGeneralSet
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(580, 695);
            this.Controls.Add(this.btSelect);
            this.Controls.Add(this.lbPipe);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbPipe);
            this.Controls.Add(this.tbLayer);
            this.Controls.Add(this.cbSubject);
            this.Controls.Add(this.lbArea);
            this.Controls.Add(this.lbNo);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.cbCity);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.gbRC);
            this.Controls.Add(this.gbbz);
            this.Controls.Add(this.lbLayer);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RCGeneralSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "套管 通用设置";
            this.Load += new System.EventHandler(this.RCSet_Load);
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbA)).EndInit();
            this.gb2.ResumeLayout(false);
            this.gb2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbC)).EndInit();
            this.gb3.ResumeLayout(false);
            this.gb3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCommon)).EndInit();
            this.gb4.ResumeLayout(false);
            this.gb4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbRoof)).EndInit();
            this.gbRC.ResumeLayout(false);
            this.gb6.ResumeLayout(false);
            this.gb6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.gb5.ResumeLayout(false);
            this.gb5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudX)).EndInit();
            this.gbbz.ResumeLayout(false);
            this.gbbz.PerformLayout();
            this.gbDirection.ResumeLayout(false);
            this.gbDirection.PerformLayout();
            this.gbPosition.ResumeLayout(false);
            this.gbPosition.PerformLayout();
            this.gbInfo.ResumeLayout(false);
            this.gbInfo.PerformLayout();
            this.gbLocation.ResumeLayout(false);
            this.gbLocation.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cb11;
        private System.Windows.Forms.Label lbTypeA;
        private System.Windows.Forms.ComboBox cb12;
        private System.Windows.Forms.Label lbSizeA;
        /// <summary>
        /// Elevation combo of the first group box; besides the INI flow, RCNTDQSet reads it
        /// directly for 电气 sleeves.
        /// </summary>
        private System.Windows.Forms.ComboBox cb13;
        private System.Windows.Forms.Label lbElevationA;
        private System.Windows.Forms.GroupBox gb1;
        private System.Windows.Forms.GroupBox gb2;
        private System.Windows.Forms.Label lbElevationC;
        private System.Windows.Forms.Label lbSizeC;
        private System.Windows.Forms.Label lbTypeC;
        private System.Windows.Forms.ComboBox cb23;
        private System.Windows.Forms.ComboBox cb22;
        private System.Windows.Forms.ComboBox cb21;
        private System.Windows.Forms.GroupBox gb3;
        private System.Windows.Forms.Label lbElevationCommon;
        private System.Windows.Forms.Label lbSizeCommon;
        private System.Windows.Forms.Label lbTypeCommon;
        private System.Windows.Forms.ComboBox cb33;
        private System.Windows.Forms.ComboBox cb32;
        private System.Windows.Forms.ComboBox cb31;
        private System.Windows.Forms.GroupBox gb4;
        private System.Windows.Forms.Label lbElevationRoof;
        private System.Windows.Forms.Label lbSizeRoof;
        private System.Windows.Forms.Label lbTypeRoof;
        private System.Windows.Forms.ComboBox cb43;
        private System.Windows.Forms.ComboBox cb42;
        private System.Windows.Forms.ComboBox cb41;
        private System.Windows.Forms.GroupBox gbRC;
        private System.Windows.Forms.Label lbNo;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.PictureBox pbA;
        private System.Windows.Forms.PictureBox pbC;
        private System.Windows.Forms.PictureBox pbCommon;
        private System.Windows.Forms.PictureBox pbRoof;
        private System.Windows.Forms.Button btSave;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudY;
        private System.Windows.Forms.NumericUpDown nudX;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbScale;
        private System.Windows.Forms.GroupBox gbbz;
        private System.Windows.Forms.RadioButton rbRight;
        private System.Windows.Forms.RadioButton rbLeft;
        private System.Windows.Forms.ComboBox cbSubject;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Read-only boxes showing the code computed by Cb_SelectedIndexChanged for each group.
        /// </summary>
        private System.Windows.Forms.TextBox tbr1;
        private System.Windows.Forms.TextBox tbr2;
        private System.Windows.Forms.TextBox tbr3;
        private System.Windows.Forms.TextBox tbr4;
        private System.Windows.Forms.GroupBox gb6;
        private System.Windows.Forms.TextBox tbr6;
        private System.Windows.Forms.ComboBox cb62;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cb63;
        private System.Windows.Forms.ComboBox cb61;
        private System.Windows.Forms.GroupBox gb5;
        private System.Windows.Forms.TextBox tbr5;
        private System.Windows.Forms.ComboBox cb52;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cb53;
        private System.Windows.Forms.ComboBox cb51;
        private System.Windows.Forms.ComboBox cbPipe;
        private System.Windows.Forms.Label lbPipe;
        private System.Windows.Forms.Label lbLayer;
        private System.Windows.Forms.TextBox tbLayer;
        private System.Windows.Forms.ComboBox cbCity;
        private System.Windows.Forms.Label lbArea;
        private System.Windows.Forms.GroupBox gbDirection;
        private System.Windows.Forms.GroupBox gbPosition;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox gbLocation;
        private System.Windows.Forms.RadioButton rbCoverPosition;
        private System.Windows.Forms.RadioButton rbIgnorePosition;
        private System.Windows.Forms.CheckBox ckUserdefined;
        private System.Windows.Forms.CheckBox ckFollowLayer;
        private System.Windows.Forms.GroupBox gbInfo;
        /// <summary>
        /// Checked means existing sleeve data is overwritten; SaveIni stores this as 覆盖 or 忽略.
        /// </summary>
        private System.Windows.Forms.RadioButton rbCoverInfo;
        private System.Windows.Forms.RadioButton rbIngoreInfo;
        private System.Windows.Forms.Button btSelect;
    }
}
