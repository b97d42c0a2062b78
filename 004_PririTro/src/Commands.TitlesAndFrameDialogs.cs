/*
 * Registers two ZWCAD commands and one helper. Each command locks the active document, requires
 * login with the 云设计 permission, shows a modal dialog, then deletes the frame temp folder. The
 * helper returns the assignment picked in a search dialog.
 */
using Authen;
using Authen.V3.WorkflowRESTAPI;
using System.Windows.Forms;
using ZwSoft.ZwCAD.Runtime;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace PririTro
{
    // These open FindAssignment, Frame.SetFrame and Frame.AddTitle.
    public partial class Commands
    {
        public static XYAssignment Find_Assignment()
        {
            var d = new PririTro.FindAssignment();
            if (Application.ShowModalDialog(d) == DialogResult.OK)
            {
                // The chosen row's Tag carries the XYAssignment; a Tag of any other type yields
                // null.
                var p = (d.dgv.SelectedRows[0].Tag as XYAssignment);
                return p;
            }
            return null;
        }

        [CommandMethod("AddTitle", CommandFlags.Session)]
        public void AddTitle()
        {
            // Session-flag commands run in the application context, so the document is locked here
            // before the login check and dialog run.
            using (Application.DocumentManager.MdiActiveDocument.LockDocument())
            {
                if (!LoginAndCheckPower(ServerArgs.SydaNor.云设计))
                {
                    return;
                }
                Application.ShowModalDialog(new Frame.AddTitle());
                // Runs once the dialog closes, whatever its result.
                Cmds.DeleteTempFolder(ServerArgs.frameTempFolder);
            }
        }

        [CommandMethod("SetFrame", CommandFlags.Session)]
        public void SetFrame()
        {
            using (Application.DocumentManager.MdiActiveDocument.LockDocument())
            {
                if (!LoginAndCheckPower(ServerArgs.SydaNor.云设计))
                {
                    return;
                }
                Application.ShowModalDialog(new Frame.SetFrame());
                Cmds.DeleteTempFolder(ServerArgs.frameTempFolder);
            }
        }
    }
}
