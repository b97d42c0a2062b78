/*
 * Builds plain TDbObject records from architectural entities by reading properties off each
 * entity's late-bound COM object. Each reader does the same thing: it takes the DBObject's
 * AcadObject as dynamic, copies the needed properties into a new record, and returns null if any
 * read or conversion throws. The two readers share no state and can be called in any order, but
 * callers must check for null before using the result.
 */
using ZwSoft.ZwCAD.DatabaseServices;

namespace PririTro
{
    internal static partial class VerSionDifference
    {
        /// <summary>
        /// Snapshots an opening entity into a TDbOpening by reading every listed property from its
        /// COM object. The record carries only those values, so later changes to the entity are not
        /// seen in it.
        /// </summary>
        internal static TDbObject.TDbOpening GetTDbOpening(DBObject obj)
        {
            // The object is typed as dynamic, so every member name below is only looked up on the
            // live COM object at runtime. A name the object lacks fails at that point rather than
            // at compile time.
            dynamic dynamicObj = obj.AcadObject;
            try
            {
                // All assignments run inside one object initializer, so the first property that
                // throws discards the whole record and control jumps to the catch. DoorLine is
                // cast to ushort explicitly, because an implicit dynamic conversion to ushort
                // would throw if the COM call returned a wider integer such as int.
                TDbObject.TDbOpening dbOpening = new TDbObject.TDbOpening
                {
                    AreaRatio = dynamicObj.AreaRatio,
                    Color = dynamicObj.color,
                    Conductivity = dynamicObj.Conductivity,
                    DoorLine = (ushort)dynamicObj.DoorLine,
                    DoorSill = dynamicObj.DoorSill,
                    EntityName = dynamicObj.EntityName,
                    EntityTransparency = dynamicObj.EntityTransparency,
                    ExtShading = dynamicObj.ExtShading,
                    FrameLayer = dynamicObj.FrameLayer,
                    GetKind = dynamicObj.GetKind,
                    GetSubKind = dynamicObj.GetSubKind,
                    GlassLayer = dynamicObj.GlassLayer,
                    Handle = dynamicObj.Handle,
                    HasExtensionDictionary = dynamicObj.HasExtensionDictionary,
                    Height = dynamicObj.Height,
                    HideLabel = dynamicObj.HideLabel,
                    IsHigh = dynamicObj.IsHigh,
                    Label = dynamicObj.Label,
                    Layer = dynamicObj.Layer,
                    LayoutRotation = dynamicObj.LayoutRotation,
                    LeftSlab = dynamicObj.LeftSlab,
                    LineOffsetDist = dynamicObj.LineOffsetDist,
                    Linetype = dynamicObj.Linetype,
                    LinetypeScale = dynamicObj.LinetypeScale,
                    Lineweight = dynamicObj.Lineweight,
                    Material = dynamicObj.Material,
                    ObjectID = dynamicObj.ObjectID,
                    ObjectName = dynamicObj.ObjectName,
                    OutlineArea = dynamicObj.OutlineArea,
                    OutlineLength = dynamicObj.OutlineLength,
                    OwnerID = dynamicObj.OwnerID,
                    PlotStyleName = dynamicObj.PlotStyleName,
                    ProWinSlabInsuThick = dynamicObj.ProWinSlabInsuThick,
                    ProWinSlabWidth = dynamicObj.ProWinSlabWidth,
                    RightSlab = dynamicObj.RightSlab,
                    Scale = dynamicObj.Scale,
                    ShadowType = dynamicObj.ShadowType,
                    SlabLayer = dynamicObj.SlabLayer,
                    SlabThickness = dynamicObj.SlabThickness,
                    Slot = dynamicObj.Slot,
                    SlotExt = dynamicObj.SlotExt,
                    SlotInsuCap = dynamicObj.SlotInsuCap,
                    SlotInsuThick = dynamicObj.SlotInsuThick,
                    SlotMaterial = dynamicObj.SlotMaterial,
                    SlotWidth = dynamicObj.SlotWidth,
                    Structure = dynamicObj.Structure,
                    TextHeight = dynamicObj.TextHeight,
                    TextLayer = dynamicObj.TextLayer,
                    TextStyle = dynamicObj.TextStyle,
                    UFrame = dynamicObj.UFrame,
                    UpLevel = dynamicObj.UpLevel,
                    Usage = dynamicObj.Usage,
                    VFrame = dynamicObj.VFrame,
                    Visible = dynamicObj.Visible,
                    Width = dynamicObj.Width,
                    WinSill = dynamicObj.WinSill
                };
                return dbOpening;
            }
            catch
            {
                // The bare catch turns any exception into null, whether from a missing member or
                // from a value that won't convert. Null therefore just means "not readable as an
                // opening".
                return null;
            }
        }

        /// <summary>
        /// Copies the wall's style and widths from its late-bound COM object into a TDbWall record,
        /// returning null if any property cannot be read (e.g. the object is not a wall).
        /// </summary>
        internal static TDbObject.TDbWall GetTDbWall(this DBObject obj)
        {
            dynamic dynamicObj = obj.AcadObject;
            try
            {
                // Style and the three widths are read in that order. If TotalWidth throws, the
                // values already read are lost along with the record.
                TDbObject.TDbWall dbWall = new TDbObject.TDbWall
                {
                    Style = dynamicObj.Style,
                    LeftWidth = dynamicObj.LeftWidth,
                    RightWidth = dynamicObj.RightWidth,
                    TotalWidth = dynamicObj.TotalWidth
                };
                return dbWall;
            }
            catch
            {
                return null;
            }
        }
    }
}
