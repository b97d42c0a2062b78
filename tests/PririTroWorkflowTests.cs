using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Authen.V3;
using Authen.V3.WorkflowRESTAPI;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The workflow-platform jobs of the plug-in in the ZwCAD host against the stand-in server: a task's
    /// engineering with each discipline's parameters, saved and read back, a unit added, the results paged.
    /// </summary>
    [Collection("Server")]
    public class PririTroWorkflowTests
    {
        public PririTroWorkflowTests(ServerFixture server) { }

        private static Control Find(Control parent, string name) => parent.Controls.Find(name, true)[0];

        private static string Units(Form form) =>
            string.Join(",", ((TabControl)Find(form, "tcArchitectureUnits")).TabPages.Cast<TabPage>().Select(p => p.Text));

        [Fact]
        public void TaskDetail4PiShowsTheEngineeringSavesTheDisciplinesParametersAddsAUnitAndPagesTheResults()
        {
            var seen = new List<string>();
            var cad = new CadHost(form =>
            {
                switch (form.GetType().Name)
                {
                    case "TaskDetail4Pi" when ((TabControl)Find(form, "tabControl1")).SelectedTab.Text == "建筑":
                        Control arch = Find(form, "ucArchtectureInfo1");
                        seen.Add(Find(form, "tbPro").Text + "/" + Find(form, "tbEngineering").Text + "/" + Find(arch, "tbdefenseArea").Text + "/" + Units(form));
                        Find(arch, "tbdefenseArea").Text = "4000";
                        ((ComboBox)Find(arch, "cbroofDrainageMethod")).SelectedIndex = 1;
                        ((Button)Find(form, "btnSaveParams")).PerformClick();
                        ((Button)Find(form, "btnAddUnit")).PerformClick();
                        seen.Add(Units(form));
                        ((TabControl)Find(form, "tabControl1")).SelectedIndex = 4;
                        var grid = (DataGridView)Find(form, "dataGridView1");
                        seen.Add(grid.RowCount.ToString());
                        ((Button)Find(form, "btnNextPage")).PerformClick();
                        seen.Add(grid.RowCount + "/" + Find(form, "btnNextPage").Enabled);
                        ((Button)Find(form, "btnClose")).PerformClick();
                        break;
                    case "TaskDetail4Pi":
                        Control electrical = Find(form, "ucElectricalInfo1");
                        seen.Add(((TabControl)Find(form, "tabControl1")).SelectedTab.Text + "/" + Find(electrical, "cbloadLevel1Content").Text);
                        ((Button)Find(electrical, "button2")).PerformClick();
                        Find(electrical, "tbcableCores").Text = "4";
                        ((Button)Find(form, "btnSaveParams")).PerformClick();
                        ((Button)Find(form, "btnClose")).PerformClick();
                        break;
                    case "frmElectricalLoadSelect":
                        var items = (CheckedListBox)Find(form, "clbItems");
                        items.SetItemChecked(1, false);
                        items.SetItemChecked(2, true);
                        ((Button)Find(form, "btOK")).PerformClick();
                        break;
                }
            });
            string output = cad.Run(null, CadHost.Netload, "TaskDetail4Pi", "1_1_1", "M01", "TaskDetail4Pi", "1_1_1", "M04");

            Assert.DoesNotContain("出错", output);
            Assert.Equal(new[] { "示例花园人防工程/1#地下室人防工程/3900/防护单元1,防护单元2", "防护单元1,防护单元2,防护单元3", "20", "25/False",
                "电气/基本通信设备,应急照明" }, seen);
            Assert.Equal(new[] { "建筑专业参数保存成功!", "新增单元成功！", "电气专业参数保存成功" }, cad.Boxes);
            PiProjectEngineering saved = WorkflowHelper.Instance.GetPiProjectEngineering("1").data;
            Assert.Equal(4000f, saved.piProjectArchitectureInfo.defenseArea);
            Assert.Equal("2", saved.piProjectArchitectureInfo.roofDrainageMethod);
            Assert.Equal("防护单元3", saved.piProjectArchitectureUnitInfos.Last().unitName);
            Assert.Equal("1,3", saved.piProjectElectricalInfo.loadLevel1Content);
            Assert.Equal(4f, saved.piProjectElectricalInfo.cableCores);
        }
    }
}
