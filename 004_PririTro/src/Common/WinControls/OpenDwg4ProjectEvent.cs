/*
 * Callback signatures for opening a drawing from a project achievement record and for handling a
 * string of local files.
 */
using Authen.V3.WorkflowRESTAPI;

namespace PririTro.Common.WinControls
{
    public delegate void OpenDwg4PiDelegate(PiProjectEngineeringAchievement piProjectEngineeringAchievement);
    public delegate void ReferDwgDelegate(string localFiles);
}
