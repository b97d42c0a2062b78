/*
 * A ZwCAD dialog for cutaway-view settings. On load it returns early unless login succeeds,
 * disables OK when a permission check fails, and fills the wall and spacing text boxes from stored
 * settings. The static fields keep their values across every instance of the form, while the lists
 * of lines, polylines and block ids belong to each instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.EditorInput;
using PririTro;
using ZwSoft.ZwCAD.BoundaryRepresentation;
using static PririTro.App;
using static PririTro.XYVariable;
using DrawingPoint = System.Drawing.Point;

namespace PririTro.RalveVik
{
    public partial class CutawayView : Form
    {
        /// <summary>
        /// These statics persist for the life of the process, so values set by one opening of the
        /// form are still there at the next.
        /// </summary>
        static double COVER;//镜像距离
        static double DESTANCE;//两层间距离
        static double WallThickness_Min;//墙最小厚度    
        static double WallThickness_Max;//墙最大厚度   
        static double WallLength_Min;//最小墙长

        static ZwSoft.ZwCAD.Geometry.Point3d Pt;//找区域内最上面的点
        static ZwSoft.ZwCAD.DatabaseServices.ObjectId dimStyleId;//标注样式
        static Line RealSection;
        /// <summary>
        /// Instance lists start empty each time a new form is created.
        /// </summary>
        List<Line> Lines = new List<Line>();
        List<Polyline> Polylines = new List<Polyline>();
        List<ObjectId> BlockIds = new List<ObjectId>();
        double A_Section;//剖切空间高度
        double factor;//比例因子

        private System.ComponentModel.IContainer components;
        private Button buttonOK;
        private Button btCancel;
        private PictureBox pbShow;
        private Label labelSectionPosition;
        private TextBox tbDestance;
        private Label label1;
        private TextBox tbWallThickness_Min;
        private Label label2;
        private TextBox tbWallThickness_Max;
        private GroupBox groupBoxConvertPara;
        private TextBox tbWallLenth_Min;
        private Label label5;
        private Button buttonHatch;
        private TextBox textBoxUpperBeam;
        private Label label4;
        private GroupBox groupBox1;
        private RadioButton rbHvac;
        private RadioButton rbStru;
        private RadioButton rbArch;
        private TextBox tbCover;
        private Label labelCover;
        private Button buttonCopyCheck;
        private Button buttonSetElv;
        private Button buttonSetDim;
        private Button button3;
        private Button buttonUpdateBlock;
        private Button buttonSetLayer;
        private Button buttonBatchHatch;

        public CutawayView()
        {
            // Builds the controls declared above; they are null until this call runs.
            InitializeComponent();

        }



        private void DoorFP_Load(object sender, EventArgs e)
        {
            // When login fails the form disposes itself and returns, so the permission check and
            // the box filling never happen.
            if (!Commands.LogIn(true, false))
            {
                this.Dispose();
                return;
            }

            // Without the permission the form still loads and fills its boxes; only the OK button
            // is disabled.
            if (!Authen.Cmds.CheckPower(Authen.ServerArgs.SydaNor.剖切立面))
            {
                this.buttonOK.Enabled = false;
            }

            // Each box gets a string read under a 剖立面 key with a default as the third argument,
            // e.g. 200 for minimum wall thickness; nothing is parsed as a number here.
            tbWallThickness_Min.Text = Commands.ReadIniValue("剖立面", "最小墙厚", "200");
            tbWallThickness_Max.Text = Commands.ReadIniValue("剖立面", "最大墙厚", "400");
            tbWallLenth_Min.Text = Commands.ReadIniValue("剖立面", "最小墙长", "320");
            tbDestance.Text = Commands.ReadIniValue("剖立面", "剖面间距", "5000");
            textBoxUpperBeam.Text = Commands.ReadIniValue("剖立面", "最大挡梁", "500");

        }

    }

}
