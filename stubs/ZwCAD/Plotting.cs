// Stand-in for ZwCAD's plotting: PlotSettings and PlotSettingsValidator (ZwSoft.ZwCAD.DatabaseServices) and
// ZwSoft.ZwCAD.PlottingServices (PlotConfigManager, PlotFactory, PlotEngine, PlotInfo ...). The one plotter,
// "DWG To PDF.pc3", writes a plain PDF with one empty page of the sheet's size per plotted page; the drawing
// itself is not rendered.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace ZwSoft.ZwCAD.DatabaseServices
{
    public enum PlotType { Display = 0, Extents = 1, Limits = 2, View = 3, Window = 4, Layout = 5 }
    public enum PlotRotation { Degrees000 = 0, Degrees090 = 1, Degrees180 = 2, Degrees270 = 3 }
    public enum PlotPaperUnit { Inches = 0, Millimeters = 1, Pixels = 2 }
    public enum StdScaleType { ScaleToFit = 0, StdScale1To1 = 16 }

    public class CustomScale
    {
        public CustomScale(double numerator, double denominator) { Numerator = numerator; Denominator = denominator; }
        public double Numerator { get; }
        public double Denominator { get; }
        public double ScaleFactor => Numerator / Denominator;
    }

    public class PlotSettings : DBObject
    {
        internal bool modelType;
        internal string plotConfigurationName = "None", canonicalMediaName = "", currentStyleSheet = "", plotSettingsName = "";
        internal PlotRotation plotRotation;
        internal PlotType plotType = PlotType.Layout;
        internal Point2d windowMin, windowMax;
        internal bool plotCentered, plotPlotStyles = true;
        internal PlotPaperUnit plotPaperUnits = PlotPaperUnit.Millimeters;
        internal StdScaleType stdScaleType = StdScaleType.ScaleToFit;
        internal double customNumerator = 1, customDenominator = 1;
        internal bool useStandardScale = true;

        public PlotSettings(bool modelType) { this.modelType = modelType; }
        public bool ModelType => modelType;
        public string PlotConfigurationName => plotConfigurationName;
        public string CanonicalMediaName => canonicalMediaName;
        public string CurrentStyleSheet => currentStyleSheet;
        public string PlotSettingsName { get => plotSettingsName; set => plotSettingsName = value; }
        public PlotRotation PlotRotation => plotRotation;
        public PlotType PlotType => plotType;
        public Extents2d PlotWindowArea => new Extents2d(windowMin, windowMax);
        public bool PlotCentered => plotCentered;
        public bool PlotPlotStyles { get => plotPlotStyles; set => plotPlotStyles = value; }
        public PlotPaperUnit PlotPaperUnits => plotPaperUnits;
        public StdScaleType StdScaleType => stdScaleType;
        public bool UseStandardScale => useStandardScale;
        public CustomScale CustomPrintScale => new CustomScale(customNumerator, customDenominator);
        /// <summary>Sheet size in millimetres (width, height) read from the media name.</summary>
        public Point2d PlotPaperSize => PlotSettingsValidator.MediaSize(canonicalMediaName);
        public void CopyFrom(DBObject other)
        {
            if (!(other is PlotSettings p)) throw new Runtime.Exception(ErrorStatus.WrongObjectType);
            plotConfigurationName = p.plotConfigurationName == "None" ? plotConfigurationName : p.plotConfigurationName;
            canonicalMediaName = p.canonicalMediaName.Length > 0 ? p.canonicalMediaName : canonicalMediaName;
            currentStyleSheet = p.currentStyleSheet; plotRotation = p.plotRotation; plotType = p.plotType;
            windowMin = p.windowMin; windowMax = p.windowMax; plotCentered = p.plotCentered; plotPlotStyles = p.plotPlotStyles;
            plotPaperUnits = p.plotPaperUnits; stdScaleType = p.stdScaleType; customNumerator = p.customNumerator; customDenominator = p.customDenominator;
        }
    }

    public class PlotSettingsValidator
    {
        internal const string PdfDevice = "DWG To PDF.pc3";
        static readonly (string name, double w, double h)[] sheets =
            { ("A0", 841, 1189), ("A1", 594, 841), ("A2", 420, 594), ("A3", 297, 420), ("A4", 210, 297) };

        PlotSettingsValidator() { }
        public static PlotSettingsValidator Current { get; } = new PlotSettingsValidator();

        public StringCollection GetPlotDeviceList() { var c = new StringCollection(); c.Add("None"); c.Add(PdfDevice); return c; }
        /// <summary>ISO full-bleed sheets A0..A4, each upright and lying.</summary>
        public StringCollection GetCanonicalMediaNameList(PlotSettings plotSet)
        {
            var c = new StringCollection();
            if (plotSet.plotConfigurationName != PdfDevice) return c;
            foreach (var s in sheets)
            {
                c.Add(Media(s.name, s.w, s.h));
                c.Add(Media(s.name, s.h, s.w));
            }
            return c;
        }
        static string Media(string n, double w, double h) => string.Format(CultureInfo.InvariantCulture, "ISO_full_bleed_{0}_({1:0.00}_x_{2:0.00}_MM)", n, w, h);
        internal static Point2d MediaSize(string media)
        {
            var m = Regex.Match(media ?? "", @"\(([\d.]+)_x_([\d.]+)_MM\)");
            return m.Success ? new Point2d(double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture), double.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture)) : new Point2d(210, 297);
        }
        public string GetLocaleMediaName(PlotSettings plotSet, string canonicalName) => canonicalName;
        public StringCollection GetPlotStyleSheetList() { var c = new StringCollection(); c.Add("monochrome.ctb"); c.Add("acad.ctb"); return c; }

        public void SetPlotConfigurationName(PlotSettings plotSet, string plotDeviceName, string mediaName)
        {
            if (!GetPlotDeviceList().Contains(plotDeviceName)) throw new Runtime.Exception(ErrorStatus.InvalidInput, "no plotter " + plotDeviceName);
            plotSet.plotConfigurationName = plotDeviceName;
            if (mediaName != null)
            {
                if (!GetCanonicalMediaNameList(plotSet).Contains(mediaName)) throw new Runtime.Exception(ErrorStatus.InvalidInput, "no sheet " + mediaName);
                plotSet.canonicalMediaName = mediaName;
            }
            else if (plotSet.canonicalMediaName.Length == 0 && plotDeviceName == PdfDevice) plotSet.canonicalMediaName = Media("A4", 210, 297);
        }
        public void SetCanonicalMediaName(PlotSettings plotSet, string mediaName) => SetPlotConfigurationName(plotSet, plotSet.plotConfigurationName, mediaName);
        public void RefreshLists(PlotSettings plotSet) { }
        public void SetCurrentStyleSheet(PlotSettings plotSet, string styleSheetName) => plotSet.currentStyleSheet = styleSheetName ?? "";
        public void SetPlotWindowArea(PlotSettings plotSet, Extents2d window) { plotSet.windowMin = window.MinPoint; plotSet.windowMax = window.MaxPoint; }
        public void SetPlotType(PlotSettings plotSet, PlotType plotType) => plotSet.plotType = plotType;
        public void SetPlotCentered(PlotSettings plotSet, bool isCentered) => plotSet.plotCentered = isCentered;
        public void SetPlotPaperUnits(PlotSettings plotSet, PlotPaperUnit units) => plotSet.plotPaperUnits = units;
        public void SetPlotRotation(PlotSettings plotSet, PlotRotation rotation) => plotSet.plotRotation = rotation;
        public void SetStdScaleType(PlotSettings plotSet, StdScaleType scaleType) { plotSet.stdScaleType = scaleType; plotSet.useStandardScale = true; }
        public void SetUseStandardScale(PlotSettings plotSet, bool useStandard) => plotSet.useStandardScale = useStandard;
        public void SetCustomPrintScale(PlotSettings plotSet, CustomScale scale) { plotSet.customNumerator = scale.Numerator; plotSet.customDenominator = scale.Denominator; plotSet.useStandardScale = false; }
        public void SetZoomToPaperOnUpdate(PlotSettings plotSet, bool zoom) { }
    }
}

namespace ZwSoft.ZwCAD.PlottingServices
{
    public enum ProcessPlotState { NotPlotting = 0, ForegroundPlotting = 1, BackgroundPlotting = 2 }
    public enum MatchingPolicy { MatchDisabled = 0, MatchEnabled = 1, MatchEnabledCustom = 2, MatchEnabledTmplt = 3 }
    public enum RefreshCode { All = 0, AllDoIsPlotter = 1 }

    public class PlotConfig : DisposableWrapper
    {
        internal PlotConfig(string name) { DeviceName = name; }
        public string DeviceName { get; }
        public string FullPath => DeviceName;
        public bool IsPlotToFile => DeviceName == PlotSettingsValidator.PdfDevice;
        public string DefaultFileExtension => IsPlotToFile ? "pdf" : "";
    }

    public static class PlotConfigManager
    {
        public static PlotConfig CurrentConfig { get; private set; } = new PlotConfig("None");
        public static PlotConfig SetCurrentConfig(string deviceName)
        {
            if (!PlotSettingsValidator.Current.GetPlotDeviceList().Contains(deviceName)) throw new Runtime.Exception(ErrorStatus.InvalidInput, "no plotter " + deviceName);
            return CurrentConfig = new PlotConfig(deviceName);
        }
        public static void RefreshList(RefreshCode code) { }
        public static StringCollection Devices => PlotSettingsValidator.Current.GetPlotDeviceList();
    }

    public class PlotInfo
    {
        public ObjectId Layout { get; set; }
        public PlotSettings OverrideSettings { get; set; }
        public PlotConfig DeviceOverride { get; set; }
        public PlotSettings ValidatedSettings { get; internal set; }
        public bool IsValidated => ValidatedSettings != null;
    }

    public class PlotInfoValidator
    {
        public MatchingPolicy MediaMatchingPolicy { get; set; }
        public void Validate(PlotInfo info)
        {
            var ps = info.OverrideSettings ?? info.Layout.Stub?.Object as PlotSettings ?? throw new Runtime.Exception(ErrorStatus.InvalidInput, "no plot settings");
            var device = info.DeviceOverride?.DeviceName ?? ps.plotConfigurationName;
            if (device != ps.plotConfigurationName && ps.plotConfigurationName == "None") throw new Runtime.Exception(ErrorStatus.InvalidInput, "no plotter");
            if (device == "None") throw new Runtime.Exception(ErrorStatus.InvalidInput, "plotter None cannot plot");
            info.ValidatedSettings = ps;
        }
    }

    public class PlotPageInfo { }
    public class PlotProgressDialog : DisposableWrapper
    {
        public PlotProgressDialog(bool isPreview, int numberOfSheets, bool showCancelSheetButton) { }
    }

    public static class PlotFactory
    {
        internal static int Active;
        public static ProcessPlotState ProcessPlotState => Active > 0 ? ProcessPlotState.ForegroundPlotting : ProcessPlotState.NotPlotting;
        public static PlotEngine CreatePublishEngine() { Active++; return new PlotEngine(); }
        public static PlotEngine CreatePreviewEngine(int flags) { Active++; return new PlotEngine(); }
    }

    public class PlotEngine : DisposableWrapper
    {
        string file;
        bool toFile;
        readonly List<Point2d> pages = new List<Point2d>();
        bool destroyed;

        public bool IsBackgroundPackaging => false;
        public void BeginPlot(PlotProgressDialog plotProgress, object parameters) { }
        public void BeginDocument(PlotInfo plotInfo, string documentName, object parameters, int copies, bool plotToFile, string fileName)
        {
            toFile = plotToFile; file = fileName; pages.Clear();
        }
        public void BeginPage(PlotPageInfo pageInfo, PlotInfo plotInfo, bool lastPage, object parameters)
        {
            var ps = plotInfo.ValidatedSettings ?? throw new Runtime.Exception(ErrorStatus.InvalidInput, "the plot info was not validated");
            var size = ps.PlotPaperSize;
            bool turned = ps.plotRotation == PlotRotation.Degrees090 || ps.plotRotation == PlotRotation.Degrees270;
            pages.Add(turned ? new Point2d(size.Y, size.X) : size);
        }
        public void BeginGenerateGraphics(object parameters) { }
        public void EndGenerateGraphics(object parameters) { }
        public void EndPage(object parameters) { }
        /// <summary>Writes the PDF: one empty page per plotted page, sized in points from millimetres.</summary>
        public void EndDocument(object parameters)
        {
            if (!toFile || string.IsNullOrEmpty(file)) return;
            var path = Path.HasExtension(file) ? file : file + ".pdf";
            var pts = pages.Select(p => (p.X * 72 / 25.4, p.Y * 72 / 25.4)).ToList();
            var objs = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", "<< /Type /Pages /Kids [" + string.Join(" ", pts.Select((_, i) => (3 + i) + " 0 R")) + "] /Count " + pts.Count + " >>" };
            objs.AddRange(pts.Select(p => string.Format(CultureInfo.InvariantCulture, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0:0.##} {1:0.##}] /Resources << >> >>", p.Item1, p.Item2)));
            var sb = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objs.Count; i++) { offsets.Add(sb.Length); sb.Append(i + 1).Append(" 0 obj\n").Append(objs[i]).Append("\nendobj\n"); }
            int xref = sb.Length;
            sb.Append("xref\n0 ").Append(objs.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (var o in offsets) sb.Append(o.ToString("D10")).Append(" 00000 n \n");
            sb.Append("trailer\n<< /Size ").Append(objs.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            File.WriteAllBytes(path, Encoding.ASCII.GetBytes(sb.ToString()));
        }
        public void EndPlot(object parameters) { }
        public void Destroy() { if (!destroyed) { destroyed = true; PlotFactory.Active--; } }
    }
}
