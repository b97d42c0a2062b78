/*
 * Runs a modal dialog for choosing an assignment: the stored assignment id is reloaded on open,
 * the search icon replaces it, and OK looks the id up again in Cmds.listAssignments before
 * publishing the match and the parameter control's values to Cmds and saving the id to the ini
 * file. Whether the parameter area is shown is read from dfp.ini in the constructor and written
 * back on every change, so the choice carries over to the next dialog.
 */
using Authen;
using Authen.RESTAPI;
using Authen.V3.WorkflowRESTAPI;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using PririTro.Properties;
using DotNetARX;

namespace PririTro.Library.V2
{
    public partial class AddProjectV3 : Form
    {
        int ucOriginalHeight = 0;
        public string iniFile = Path.Combine(ServerArgs.libraryTempFolder, "dfp.ini");
        protected IniClass iniClass;
        bool isParamsAreaExpand;
        public List<string> listCode = new List<string>()
        {
            "人民防空地下室设计规范",
            "人民防空工程设计规范",
        };
        public AddProjectV3(bool disableCancel = false)
        {
            InitializeComponent();
            // Captured before the property setter below runs, because the setter adds this height
            // back when the parameter area is shown.
            this.ucOriginalHeight = this.ucProjectParameters1.Height;
            // With no control box, the dialog closes only through the OK and Cancel buttons.
            ControlBox = false;
            btCancel.Enabled = !disableCancel;
            iniClass = new IniClass(iniFile);

            var isExpandString = iniClass.Read("global", "ParamsAreaExpand");
            var defaultExpand = false;
            if (!string.IsNullOrEmpty(isExpandString))
            {
                // Convert.ToBoolean accepts only "True"/"False" (any case, trimmed) and throws on
                // any other stored text.
                defaultExpand = Convert.ToBoolean(isExpandString);
            }
            this.IsParamsAreaExpand = defaultExpand;
        }
        public string ProID { get; set; }
        public string Alias { get; set; }
        public string Code { get; set; } //项目设计所依据的规范

        public bool IsParamsAreaExpand
        {
            get
            {
                return isParamsAreaExpand;
            }
            set
            {
                // True hides the parameter area: the form height becomes 146 + 2 × 37 = 220 with
                // the designer sizes, while false adds the captured 224 for 444.
                if (value)
                {
                    this.Height = pnlProject.Height + this.pnlBottom.Height * 2;
                    this.ucProjectParameters1.Visible = false;
                }
                else
                {
                    this.Height = pnlProject.Height + this.pnlBottom.Height * 2 + ucOriginalHeight;
                    this.ucProjectParameters1.Visible = true;
                }
                this.isParamsAreaExpand = value;
                this.btnParamExpand.Text = value ? "显示参数" : "隐藏参数";
                // Also runs from the constructor, so the ini value is rewritten even when nothing
                // changes.
                iniClass.Write("global", "ParamsAreaExpand", value.ToString());
            }
        }

        private void AddProject_Load(object sender, EventArgs e)
        {
            // If the stored id has no exact, case-sensitive match, it stays in the box unchanged
            // and the name stays blank.
            tbID.Text = Commands.ReadIniValue("任务书信息", "任务书编号", "");
            if (tbID.Text != "")
            {
                try
                {
                    var assignment = Cmds.listAssignments
                        .Where(p => p.assignmentSlug == tbID.Text)
                        .FirstOrDefault();
                    if (assignment != null)
                    {
                        tbID.Text = assignment.assignmentSlug;
                        tbPro.Text = assignment.name;
                    }
                }
                catch
                {
                    // Any failure during the lookup leaves the fields as they are, with no
                    // message.
                    return;
                }
            }
        }

        public void PbFind_Click(object sender, EventArgs e)
        {
            var assignment = Commands.Find_Assignment();
            if (assignment != null)
            {
                tbID.Text = assignment.assignmentSlug;
                tbPro.Text = assignment.name;
            }
        }

        private void BtOK_Click(object sender, EventArgs e)
        {
            // An empty id does nothing, so the dialog stays open.
            if (tbID.Text != "")
            {
                try
                {
                    // Unlike the load-time lookup, this match ignores case.
                    var assignment = Cmds.listAssignments
                        .Where(p => p.assignmentSlug.ToLower() == tbID.Text.ToLower())
                        .FirstOrDefault();
                    if (assignment != null)
                    {
                        ProID = tbID.Text;
                        Alias = tbAlias.Text.Trim();
                        Commands.WriteIniValue("任务书信息", "任务书编号", tbID.Text);

                        ProjectParams projectParams = ucProjectParameters1.ProjectParams;

                        Cmds.assignment = assignment;
                        Cmds.projectParams = projectParams;

                        // Setting DialogResult closes the modal dialog; only this branch returns
                        // OK.
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        MessageBox.Show("任务书不存在，请重新选择任务书。", "提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("无法连接到服务器，请重试。", "错误",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.IsParamsAreaExpand = !this.IsParamsAreaExpand;
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
