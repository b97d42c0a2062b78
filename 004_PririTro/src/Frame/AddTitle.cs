/*
 * Inserts a drawing-title block into the active CAD drawing. On load, subject, frame scale, text
 * height and title are filled from INI settings, and list names come from a titles XML grouped by
 * subject. Choosing a subject reloads the lists, and choosing a list reloads the title options.
 * While the checkbox is ticked, the title scale mirrors the frame scale. OK saves the choices,
 * rejects disallowed characters, then imports the scaled block with its attributes and sets its
 * "Length" property from the title width.
 */
using Authen;
using DotNetARX;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using static PririTro.FrameArgs;
using static PririTro.FrameTools;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;


namespace PririTro.Frame
{
    /// <summary>
    /// 添加图名对话框
    /// </summary>
    public partial class AddTitle : Form
    {
        /// <summary>
        /// 空白对话框构造方法
        /// </summary>
        public AddTitle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 从Ini载入段名 图框信息 、图名信息中的各项信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddTitle_Load(object sender, EventArgs e)
        {
            // Without the frame permission the dialog still opens and fills in, but insertion
            // cannot be confirmed.
            if (!Cmds.CheckPower(ServerArgs.SydaNor.cadFrame))
            {
                buttonOK.Enabled = false;
            }

            // The titles XML is created with defaults when absent, so the reads below have a file
            // to load.
            if (!File.Exists(xmlTitle))
            {
                MakeDefaultTitles();
            }
            Cmds.GetDefaultInfo();
            // Subjects come from Cmds.si after GetDefaultInfo; the INI default falls back to the
            // first subject name.
            cbSubject.DataSource = Cmds.si.ListDataSubjects.Select(t => t.Subject_name).ToList();
            cbSubject.Text = Commands.ReadIniValue("图框信息", "专业", Cmds.si.ListDataSubjects.Select(t => t.Subject_name).FirstOrDefault());
            cbScale.Text = Commands.ReadIniValue("图框信息", "比例", "1:100");
            cbSize.Text = Commands.ReadIniValue("图名信息", "字高", "7");

            if (!File.Exists(xmlTitle))
            {
                MakeDefaultTitles();
            }

            // List names are the keys of the selected subject's entry; the saved title is applied
            // afterwards, so it takes effect after the list binding.
            cbList.DataSource = ReadTitlesXML(cbSubject.Text).Keys.ToList();
            cbTitle.Text = Commands.ReadIniValue("图名信息", "图名", "");
        }

        private void cbSubject_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbList.DataSource = ReadTitlesXML(cbSubject.Text).Keys.ToList();
        }

        private void cbList_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbTitle.DataSource = ReadTitlesXML(cbSubject.Text)[cbList.Text];
        }
        //勾选图名比例是否与图框比例相同
        private void CbSame_CheckedChanged(object sender, EventArgs e)
        {
            if (ckSame.Checked)
            {
                // Ticked: the title scale follows the frame scale and is locked.
                cbTitleScale.Text = cbScale.Text;
                cbTitleScale.Enabled = false;
            }
            else
            {
                // Unticked: the field is cleared to the blank first item and unlocked for free
                // entry.
                cbTitleScale.Text = "";
                cbTitleScale.Enabled = true;
            }
        }
        /// <summary>
        /// 勾选图名比例是否与图框比例相同
        /// </summary>
        /// <param name="sender">当前比例</param>
        /// <param name="e"></param>
        private void cbScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The text-height box is also wired here, so changing it re-syncs the title scale too.
            if (ckSame.Checked)
            {
                cbTitleScale.Text = cbScale.Text;
            }
        }
        /// <summary>
        /// 根据对话框选项的值，对Ini中的各项段落赋值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            //删除文本中的空格
            string title = cbTitle.Text.Trim().Replace(" ", "");

            // Values are stored before the character check, so a rejected title still reappears
            // next time. The title has all spaces removed, e.g. "一层 平面图" becomes "一层平面图".
            Commands.WriteIniValue("图框信息", "专业", cbSubject.Text);//写入INI文件
            Commands.WriteIniValue("图框信息", "比例", cbScale.Text);
            Commands.WriteIniValue("图名信息", "字高", cbSize.Text);
            Commands.WriteIniValue("图名信息", "图名", title);

            foreach (var item in title)
            {
                if (CommonArgs.nonAllowdChars.Contains(item))
                {
                    MessageBox.Show( "图名不能包含以下字符：\n\n"
                        + "\\ / : * < > ? \" |" + "\n\n请返回修改。", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // Clearing DialogResult overrides buttonOK's OK result, keeping the dialog
                    // open for correction.
                    DialogResult = DialogResult.None;
                    cbTitle.Focus();
                    return;
                }
            }

            Hide();
            
            // A height of "7" picks the full-size block; any other choice picks the small one.
            string blockPath = (cbSize.Text == "7") ? blockTitle : blockTitle_Small;
            int scale;
            // Dropping the "1:" prefix turns "1:100" into 100, used as the uniform block scale.
            scale = Convert.ToInt32(cbScale.Text.Substring(2));
            //设置属性值字典信息
            Dictionary<string, string> attdic = new Dictionary<string, string>
            {
                { "图名",title },
                { "比例",cbTitleScale.Text }
            };

            try
            {
                Document doc = Application.DocumentManager.MdiActiveDocument;
                Database db = doc.Database;
                using (Transaction transaction = db.TransactionManager.StartTransaction())
                {
                    //导入图名
                    ObjectId titleId = CommonTools.ImportAndAddTitle(db, blockPath, new Scale3d(scale), 0, attdic);

                    //判断图块是否成功导入
                    if (titleId != ObjectId.Null)
                    {
                        //获取当前是否在图纸空间
                        bool inPaperSpace = LayoutManager.Current.CurrentLayout != "Model";
                        //将图名的宽度送入到块的动态特性中，目的是在任意比例下进行镜像时，图名没有变化
                        double titleAttWidth = titleId.GetAttTextWidth("图名", inPaperSpace);
                        // The title attribute's measured width is passed to the dynamic property
                        // "Length"; whether paper space is current is passed to the measurement.
                        titleId.SetDynBlockValue("Length", titleAttWidth);
                    }
                    transaction.Commit();
                }
            }
            catch (System.Exception)
            {
                // Any failure during import or property setting is reported as a missing block
                // file, and the dialog is disposed.
                MessageBox.Show("找不到图块文件，导入失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Dispose();
            }
        }
        /// <summary>
        /// 编辑图名列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonEdit_Click(object sender, EventArgs e)
        {
            // The dialog is hidden while the modal list editor runs. Afterwards it is shown again
            // and the lists are rebound, so edits to the XML appear.
            Hide();
            Application.ShowModalDialog(new AddTitle_Edit(cbSubject.Text));
            Show();
            cbList.DataSource = ReadTitlesXML(cbSubject.Text).Keys.ToList();
        }
    }
}
