using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Authen.RESTAPI;
using Xunit;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using static Tests.CadHost;

namespace Tests
{
    /// <summary>
    /// The room library and koubu blocks (口部, 快排) of the plug-in in the ZwCAD host against the stand-in server's
    /// gateway v2 catalogue: rooms placed from the library, a placed block's style and parameters changed, 快排 blocks
    /// turned into a subject's scheme blocks and those into another subject's, a scheme block's style changed once a
    /// project is linked, drawings split into a file per group of blocks.
    /// </summary>
    [Collection("Server")]
    public class PririTroKoubuTests
    {
        public PririTroKoubuTests(ServerFixture server)
        {
            // The room style dialog keeps its cache file in the plug-in's temp folder from its first use on, for the
            // life of the program; here one process runs several sessions and each QUIT deletes that folder.
            Directory.CreateDirectory(Authen.ServerArgs.libraryTempFolder);
        }

        /// <summary>Checks the library templates of the given block names in AddRooms and presses 插入.</summary>
        private static void Tick(Form form, params string[] blockNames)
        {
            foreach (ListViewItem item in ((ListView)form.Controls["lvFiles"]).Items)
                item.Checked = blockNames.Contains(item.SubItems[1].Text);
            form.BeginInvoke(new Action(((Button)form.Controls["btOK"]).PerformClick));
        }

        /// <summary>Double-clicks the style of the code in the room style dialog.</summary>
        private static void PickStyle(Form form, string code)
        {
            var styles = (ListView)form.Controls["lvDwg"];
            foreach (ListViewItem item in styles.Items) item.Selected = ((RoomStyle)item.Tag).Code == code;
            MethodInfo doubleClick = form.GetType().GetMethod("lvDwg_MouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic);
            form.BeginInvoke(new Action(() => doubleClick.Invoke(form, new object[] { styles, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0) })));
        }

        /// <summary>Sets the panel's combo to the parameter detail and presses the insert dialog's button.</summary>
        private static void SetParam(Form form, string combo, int detailId)
        {
            var box = (ComboBox)Find(form, combo);
            box.SelectedValue = detailId;
            Button insert = form.Controls.OfType<Button>().Single();
            form.BeginInvoke(new Action(insert.PerformClick));
        }

        private static string Insert(string output, string block) =>
            output.Split('\n').LastOrDefault(l => l.StartsWith("INSERT ") && l.Contains(" block=" + block + " "));

        [Fact]
        public void AddRoomAndAddRoomsPlaceTheRoomBlocksOfTheLibrary()
        {
            var cad = new CadHost(form =>
            {
                switch (form.GetType().Name)
                {
                    case "AddRoom":
                        var rooms = (ListView)form.Controls["lvRooms"];
                        rooms.Items.Cast<ListViewItem>().Single(i => i.Text == "RAD6").Selected = true;
                        form.BeginInvoke(new Action(((Button)form.Controls["btOK"]).PerformClick));
                        break;
                    case "RoomStyleSelector":
                        PickStyle(form, "A2");
                        break;
                    case "InsertBlock":
                        SetParam(form, "cbCannister", 3);
                        break;
                    case "AddRooms":
                        Tick(form, "RID6_B1_BFM1018", "RLD6_A1_H3600_W1500_R2_T280");
                        break;
                }
            });
            string output = cad.Run(null, CadHost.Netload, "AddRoom", "100,200", "AddRooms", "0,10000", "LIST");

            Assert.DoesNotContain("出错", output);
            Assert.Empty(cad.Boxes);
            Assert.Contains("layer=0X-快排 space=Model block=RAD6_A2_C3_D200_BFM1020 position=(100,200,0)", output);
            // Left to right from the picked point, 1000 apart: RID6 is 3000 wide.
            Assert.Contains("block=RID6_B1_BFM1018 position=(0,10000,0)", output);
            Assert.Contains("block=RLD6_A1_H3600_W1500_R2_T280 position=(4000,10000,0)", output);
            Assert.Contains("共插入2个功能房", output);
        }

        [Fact]
        public void ParamsSelectionReplacesARoomBlockByTheParametersOfItsPanel()
        {
            var cad = new CadHost(form =>
            {
                switch (form.GetType().Name)
                {
                    case "AddRooms":
                        Tick(form, "RAD6_A1_C3_D200_BFM1020", "RLD6_A1_H3600_W1500_R2_T280");
                        break;
                    case "OperationSelector":
                        form.BeginInvoke(new Action(((Button)form.Controls["btModify"]).PerformClick));
                        break;
                    case "RoomStyleSelector":
                        PickStyle(form, "A1");
                        break;
                    case "InsertBlock":
                        // The panel of the room, read from the block's name: 滤毒罐 C3 → C2, 楼梯高度 H3600 → H4200.
                        if (Find(form, "cbCannister") != null) SetParam(form, "cbCannister", 201);
                        else SetParam(form, "cbSTAIRHEIGHT", 209);
                        break;
                }
            });
            string output = cad.Run(null, CadHost.Netload, "AddRooms", "0,0",
                "SELECT", "W -100,-100 6100,4100", "ParamsSelection",
                "SELECT", "W 6900,-100 10100,6100", "ParamsSelection",
                "SELECT", "ALL", "ParamsSelection", "LIST");

            Assert.DoesNotContain("出错", output);
            Assert.Empty(cad.Boxes);
            Assert.Contains("block=RAD6_A1_C2_D200_BFM1020 position=(0,0,0)", Insert(output, "RAD6_A1_C2_D200_BFM1020"));
            Assert.Contains("block=RLD6_A1_H4200_W1500_R2_T280 position=(7000,0,0)", Insert(output, "RLD6_A1_H4200_W1500_R2_T280"));
            Assert.Contains("2 个对象", output.Substring(output.LastIndexOf("命令: LIST")));
            Assert.Contains("[提示] 对象选择过多，只能选择一个对象", output);
        }

        [Fact]
        public void ConvertDesignConvertSubjectAndTheSchemeBlocksStyleDialogOnceAProjectIsLinked()
        {
            // Nobody has linked a project yet (ReadDB writes the project it links here).
            PririTro.Commands.WriteIniValue("项目信息", "工程编号", "");
            var subjects = new Queue<string>(new[] { "建筑", "暖通" });
            var cad = new CadHost(form =>
            {
                switch (form.GetType().Name)
                {
                    case "AddRooms":
                        Tick(form, "RAD6_A1_C3_D200_BFM1020", "RID6_B1_BFM1018", "RLD6_A1_H3600_W1500_R2_T280");
                        break;
                    case "ConvertDesign":
                    case "ConvertSubject":
                        ((ComboBox)form.Controls["cbSubject"]).SelectedItem = subjects.Dequeue();
                        form.BeginInvoke(new Action(((Button)form.Controls["btOK"]).PerformClick));
                        break;
                    case "SignInV3":
                        form.Controls["tbEmail"].Text = "zhangsan@example.com";
                        form.Controls["tbPwd"].Text = "sheji2024";
                        ((Button)form.Controls["btLogin"]).PerformClick();
                        break;
                    case "ReadDB":
                        // Its project was found in FindProject while it loaded.
                        form.BeginInvoke(new Action(((Button)Find(form, "buttonOK")).PerformClick));
                        break;
                    case "FindProject":
                        var projects = (DataGridView)Find(form, "dgv");
                        projects.CurrentCell = projects.Rows.Cast<DataGridViewRow>().Single(r => ((Project)r.Tag).Slug == "RF2024-001").Cells[0];
                        form.BeginInvoke(new Action(((Button)Find(form, "btOK")).PerformClick));
                        break;
                    case "EntityOperationSelector":
                        var styles = (ListView)form.Controls["lvStyles"];
                        foreach (ListViewItem item in styles.Items) item.Selected = item.Text == "A2";
                        form.BeginInvoke(new Action(((Button)form.Controls["btReplace"]).PerformClick));
                        break;
                }
            });
            string output = cad.Run(null, CadHost.Netload, "AddRooms", "0,0", "ConvertDesign", "ALL", "LIST",
                "SELECT", "W -100,-100 6100,4100", "ParamsSelection", "ReadDB", "SELECT", "W -100,-100 6100,4100", "ParamsSelection", "LIST",
                "ConvertSubject", "ALL", "LIST");

            Assert.DoesNotContain("出错", output);
            string[] lists = output.Split(new[] { "命令: LIST" }, StringSplitOptions.None);
            Assert.Contains("layer=JA-混凝土墙 space=Model block=RAD6_A1_C3_D200_BFM1020_A position=(0,0,0)", lists[1]);
            Assert.Contains("block=RLD6_A1_H3600_W1500_R2_T280_A position=(11000,0,0)", lists[1]);
            // The entity library has no scheme block of RID6: it stays, and the summary names the missing one.
            Assert.Contains("layer=0X-快排 space=Model block=RID6_B1_BFM1018 position=(7000,0,0)", lists[1]);
            Assert.Equal("共转换2个图块。\n图元库中没有:\nRID6_B1_BFM1018_A", cad.Boxes[0]);
            // A scheme block asks for a linked project first; ReadDB links one, then its entity's styles replace it.
            Assert.Contains("[提示] 请先关联项目。", lists[1]);
            Assert.Contains("block=RAD6_A2_C3_D200_BFM1020_A position=(0,0,0)", lists[2]);
            Assert.Contains("layer=DUCT-战时风管 space=Model block=RLD6_A1_H3600_W1500_R2_T280_V position=(11000,0,0)", lists[3]);
            Assert.Contains("block=RAD6_A2_C3_D200_BFM1020_A position=(0,0,0)", lists[3]);
            Assert.Contains("block=RID6_B1_BFM1018 position=(7000,0,0)", lists[3]);
            Assert.Equal("共转换1个图块。\n图元库中没有:\nRAD6_A2_C3_D200_BFM1020_V", cad.Boxes[1]);
        }

        /// <summary>A drawing with a reference of each block name (a line each), 5000 apart.</summary>
        private static void Drawing(string file, params string[] blocks)
        {
            using (var db = new Database(true, true))
            {
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    var table = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForWrite);
                    var model = (BlockTableRecord)tr.GetObject(table[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                    for (int i = 0; i < blocks.Length; i++)
                    {
                        if (!table.Has(blocks[i]))
                        {
                            var block = new BlockTableRecord { Name = blocks[i] };
                            table.Add(block);
                            block.AppendEntity(new Line(Point3d.Origin, new Point3d(3000, 2000, 0)));
                        }
                        model.AppendEntity(new BlockReference(new Point3d(i * 5000, 0, 0), table[blocks[i]]));
                    }
                    tr.Commit();
                }
                db.SaveAs(file, DwgVersion.Current);
            }
        }

        [Fact]
        public void XYSplitWritesTheBlocksOfTwoDrawingsGroupByGroup()
        {
            string dir = Path.Combine(Path.GetTempPath(), "koubu-split");
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            string first = Path.Combine(dir, "一号口部.dwg"), second = Path.Combine(dir, "二号口部.dwg");
            Drawing(first, "RAD6_A1_C3_D200_BFM1020_A", "RAD6_A1_C3_D200_BFM1020_V", "RLD6_A1_H3600_W1500_R2_T280_A", "XT_RAD6_A1_A_1", "XT_RAD6_A1_V_1");
            Drawing(second, "RID6_B1_BFM1018", "RID6_B1_BFM1018_V", "XT_RID6_B1_V_1", "XT_RID6_B1_V_2", "RID6_B1_BFM1018");
            var files = new Queue<string>(new[] { first, second });
            var cad = new CadHost(form =>
            {
                if (form is PririTro.Koubu.Split)
                    form.BeginInvoke(new Action(() =>
                    {
                        foreach (string button in new[] { "buttonFile", "buttonFile", "btSplitGateway", "btSplitShigongtu", "btSplitBoxlayout" })
                            ((Button)form.Controls[button]).PerformClick();
                        form.Close();
                    }));
                else if (form.GetType().Name == "DialogForm")
                {
                    // Mono's file dialog: the file name box, then Open.
                    form.Controls.OfType<ComboBox>().ElementAt(1).Text = files.Dequeue();
                    form.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
                }
            });
            string output = cad.Run(null, CadHost.Netload, "XYSplit", "OPEN " + Path.Combine(dir, "输出", "XT_RAD6_A1__V.dwg"), "LIST");

            Assert.DoesNotContain("出错", output);
            string Written(string folder) => string.Join(",", Directory.GetFiles(Path.Combine(dir, folder)).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
            // 拆方案 by name and trailing subject, 拆施工图 by name and inner subject; a 快排 block counts as A. The
            // summaries count distinct names per drawing (拆快排 counts none).
            Assert.Equal("RAD6_A1__A.dwg,RAD6_A1__V.dwg,RID6_B1__A.dwg,RID6_B1__V.dwg,RLD6_A1__A.dwg,XT_RAD6_A1__A.dwg,XT_RAD6_A1__V.dwg,XT_RID6_B1__V.dwg", Written("输出"));
            // 拆快排: one file per reference named as its room block; a second reference of a block adds its handle.
            Assert.Equal("RAD6_A1_C3_D200_BFM1020_A.dwg,RAD6_A1_C3_D200_BFM1020_V.dwg,RID6_B1_BFM1018.dwg,RID6_B1_BFM1018_28.dwg,RID6_B1_BFM1018_V.dwg,RLD6_A1_H3600_W1500_R2_T280_A.dwg", Written("快排输出"));
            Assert.Equal(new[] { "共生成 3 个文件，共 6 个图块。\n\n是否打开文件夹？", "共生成 2 个文件，共 4 个图块。\n\n是否打开文件夹？", "共生成 0 个文件，共 0 个图块。\n\n是否打开文件夹？" }, cad.Boxes);
            Assert.Contains("block=XT_RAD6_A1_V_1 position=(20000,0,0)", output.Substring(output.LastIndexOf("命令: LIST")));
            Assert.Contains("1 个对象", output.Substring(output.LastIndexOf("命令: LIST")));
        }
    }
}
