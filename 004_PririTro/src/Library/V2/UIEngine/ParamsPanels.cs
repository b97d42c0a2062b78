/*
 * Creates a room's parameter panel by reflection from the room code: code rad6 looks up
 * ucRAD6Params in ucBase's namespace and assembly.
 */
using System;
using Authen.RESTAPI;
using PririTro.Library.V2.UserControls;

namespace PririTro.Library.V2.UIEngine
{
    /// <summary>
    /// 按功能房代号取参数面板：PririTro.Library.V2.UserControls.uc{代号}Params，没有面板的房间不需参数。
    /// </summary>
    static class ParamsPanels
    {
        /// <summary>
        /// 新建面板并按 IsModity、BlockName、RoomStyle、Room 的次序赋值（Room 的赋值读取默认选项）；修改已有块时从块名读取。
        /// </summary>
        internal static ucBase Create(RoomV2 room, RoomStyle style, string blockName)
        {
            Type type = typeof(ucBase).Assembly.GetType(typeof(ucBase).Namespace + ".uc" + room.Code.ToUpper() + "Params");
            if (type == null)
            {
                return null;
            }
            // The type must derive from ucBase and have a public parameterless constructor.
            ucBase panel = (ucBase)Activator.CreateInstance(type);
            // A non-empty block name marks modify mode.
            panel.IsModity = !string.IsNullOrEmpty(blockName);
            panel.BlockName = blockName;
            panel.RoomStyle = style;
            panel.Room = room;
            return panel;
        }
    }
}
