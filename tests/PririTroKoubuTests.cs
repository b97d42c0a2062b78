using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Authen.RESTAPI;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The room library and koubu blocks (口部, 快排) of the plug-in in the ZwCAD host against the stand-in server's
    /// gateway v2 catalogue: rooms placed from the library, a placed block's style and parameters changed, 快排 blocks
    /// turned into a subject's scheme blocks and those into another subject's.
    /// </summary>
    [Collection("Server")]
    public class PririTroKoubuTests
    {
        public PririTroKoubuTests(ServerFixture server)
        {
            // The room style dialog keeps its cache file in the plug-in's temp folder from its first use on, for the
            // life of the program; here one process runs several sessions and each QUIT deletes that folder.
            System.IO.Directory.CreateDirectory(Authen.ServerArgs.libraryTempFolder);
        }

        private static Control Find(Control parent, string name) =>
            parent.Name == name ? parent : parent.Controls.Cast<Control>().Select(c => Find(c, name)).FirstOrDefault(c => c != null);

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
    }
}
