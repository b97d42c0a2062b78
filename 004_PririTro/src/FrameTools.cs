/*
 * Provides the drawing-frame helpers for a ZwCAD plug-in: text-width fitting for block attributes,
 * conversion of dotted digit dates to Chinese numerals, plotting a frame's window to a file, and
 * reading and writing a title-list XML file. The two PlotFrame overloads share one sequence: read
 * the current space's layout, build PlotSettings through PlotSettingsValidator, take the window
 * from GeoTools.TranslateUCSExtents, validate a PlotInfo, then drive a publish engine through its
 * Begin/End calls. The first overload can fetch missing printer files by matching file names
 * against the ServerArgs program list, saving them into folders read from the registry by
 * GetPrintFolder. The title XML must first be created by MakeDefaultTitles, because ReadTitlesXML
 * and WriteTitlesXML both load FrameArgs.xmlTitle.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using ZwSoft.ZwCAD.Windows;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.PlottingServices;
using DotNetARX;
using Authen;


namespace PririTro
{
    internal static class FrameTools
    {
        // 获取字符串长度，非中文字符按0.67计
        internal static double GetStringLength(string text)
        {
            double len = 0;
            for (int i = 0; i < text.Length; i++)
            {
                if (Regex.IsMatch(text[i].ToString(), "[\\u4e00-\\u9fbb]"))
                {
                    len += 1;
                }
                else
                {
                    len += 0.67;
                }
            }
            return len;
        }
        internal static string NameIdToName(string nameid)
        {
            // Returns the trimmed text before the first "(", so "abc (12)" gives "abc"; input
            // without "(" gives an empty string.
            if (!nameid.Contains("("))
            {
                return String.Empty;
            }
            return nameid.Substring(0, nameid.IndexOf("(")).Trim();
        }
        internal static void AdjustAttWidth(List<BlockReference> blocks, string attTag, string attValue)
        {
            // A null value skips every block, because the single-block overload splits the value
            // and needs it non-null.
            if (attValue != null)
            {
                foreach (var block in blocks)
                {
                    AdjustAttWidth(block, attTag, attValue);
                }
            }

        }

        // 调整属性块中文字宽度
        internal static void AdjustAttWidth(BlockReference block, string attTag, string attValue)
        {
            // Only the longest line of a multi-line value sets the width, measured with
            // GetStringLength.
            string[] strs = attValue.Split('\n');
            double len = 0;
            foreach (var str in strs)
            {
                if (GetStringLength(str)>len)
                {
                    len = GetStringLength(str);
                }
            }
            // The longer the line, the narrower the width factor: a length of 20 falls below 22.1
            // and gets 0.7, and anything at 31.1 or above gets 0.4.
            if (len < 19.1)
            {
                DotNetARX.BlockTools.AttributeWidthFactor(block.ObjectId, attTag, 0.8);
            }
            else if (len < 22.1)
            {
                DotNetARX.BlockTools.AttributeWidthFactor(block.ObjectId, attTag, 0.7);
            }
            else if (len < 26.1)
            {
                DotNetARX.BlockTools.AttributeWidthFactor(block.ObjectId, attTag, 0.6);
            }
            else if (len < 31.1)
            {
                DotNetARX.BlockTools.AttributeWidthFactor(block.ObjectId, attTag, 0.5);
            }
            else
            {
                DotNetARX.BlockTools.AttributeWidthFactor(block.ObjectId, attTag, 0.4);
            }
        }
        private static string ChineseUnits(string units, bool zeroToEmpty)
        {
            // Maps each digit character to its Chinese numeral and leaves other characters
            // untouched; with zeroToEmpty the zero numeral is dropped, so a units digit of 0
            // disappears after a tens numeral.
            var str = units.Replace("1", "一")
                      .Replace("2", "二")
                      .Replace("3", "三")
                      .Replace("4", "四")
                      .Replace("5", "五")
                      .Replace("6", "六")
                      .Replace("7", "七")
                      .Replace("8", "八")
                      .Replace("9", "九")
                      .Replace("0", "〇");
            if (zeroToEmpty)
            {
                str = str.Replace("〇", "");
            }
            return str;
        }
        private static string ChineseTens(string tens)
        {
            // Turns the tens digit of a month or day into its numeral prefix: 0 becomes empty, 1,
            // 2 and 3 become 十, 廿 and 卅; other digits pass through unchanged.
            return tens.Replace("0", "")
                  .Replace("1", "十")
                  .Replace("2", "廿")
                  .Replace("3", "卅");
        }
        internal static string ChineseDate(string date)
        {
            // Expects "year.month" or "year.month.day" with month and day at least two characters
            // long, as indexes 0 and 1 are read; every year digit is mapped, including zeros.
            var units1 = ChineseUnits(date.Split('.')[0], false);
            var units2 = date.Split('.')[1];
            // The month is tens numeral plus units numeral with zero removed: "05" gives 五, "10"
            // gives 十 and "12" gives 十二.
            var tens2 = ChineseTens(units2[0].ToString());
            var units22 = ChineseUnits(units2[1].ToString(), true);
            if (date.Split('.').Length>2)
            {
                var units3 = date.Split('.')[2];
                var tens3 = ChineseTens(units3[0].ToString());
                // The day follows the same rule, so "31" gives 卅一 and "20" gives 廿.
                var units33 = ChineseUnits(units3[1].ToString(), true);
                return units1 + "年" + tens2 + units22 + "月" + tens3 + units33+"日";
            }
            else
            {
                return units1 + "年" + tens2 + units22 + "月";
            }
        }

        // 打印图框
        internal static void PlotFrame(bool isPaperSpace, BlockReference frame, string style, string paper, string fileName, bool useActualSize, string printFileName = "DWG To PDF.pc3")
        {
            Document doc = ZwSoft.ZwCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            using (Transaction tran = db.TransactionManager.StartTransaction())
            {
                // The current space decides which layout is plotted; its objects are only opened
                // for read.
                BlockTableRecord btr = (BlockTableRecord)tran.GetObject(db.CurrentSpaceId, OpenMode.ForRead);

                Layout layout = (Layout)tran.GetObject(btr.LayoutId, OpenMode.ForRead);

                PlotSettingsValidator psv = PlotSettingsValidator.Current;

                PlotSettings ps = new PlotSettings(layout.ModelType);
                // The pc3 file is looked for in the printer configuration folder and fetched from
                // the server list if it is absent.
                string printFile = Path.Combine(GetPrintFolder(false), printFileName);

                if (!File.Exists(printFile))
                {
                    DownLoadPrintFile(printFile);
                }

                psv.SetPlotConfigurationName(ps, printFileName, null);

                psv.RefreshLists(ps);

                ps.CopyFrom(layout);
                // Rotation in radians is turned into whole degrees and reduced modulo 180; 0 or π
                // gives 0 and plots unrotated, while π/2 gives 90 and plots at 270 degrees.
                if (Math.Abs(Convert.ToInt32(frame.Rotation / Math.PI * 180) % 180) < 1)
                {
                    psv.SetPlotRotation(ps, PlotRotation.Degrees000);
                }
                else
                {
                    psv.SetPlotRotation(ps, PlotRotation.Degrees270);
                }

                var mediaList = psv.GetCanonicalMediaNameList(ps);
                int i;
                // If the wanted canonical media is absent, the pc3 and pmp files are downloaded
                // again and the media list reloaded, up to three times.
                for (i = 3; !mediaList.Contains(paper) && i > 0; i--)
                {
                    DownLoadPrintFile(printFile);
                    DownLoadPmpFile("DWG To PDF.pmp");
                    psv.SetPlotConfigurationName(ps, printFileName, null);
                    psv.RefreshLists(ps);
                    mediaList = psv.GetCanonicalMediaNameList(ps);
                }

                // Still missing after the retries: a message is shown and the method returns
                // inside the using block, so the transaction is disposed uncommitted and nothing
                // is plotted.
                if (!mediaList.Contains(paper))
                {
                    MessageBox.Show("缺少图幅" + paper + "，使用 _PLOTTERMANAGER 命令打开查看相关打印机文件是否完整。",
                        "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                psv.SetPlotConfigurationName(ps, printFileName, paper);

                psv.SetCurrentStyleSheet(ps, style);//打印黑白或彩色。发送到PC3的样式表缺失将找不到而导致卡死

                ps.PlotPlotStyles = true;

                // The frame's extents are converted to the coordinate system the plot window
                // expects, taking model or paper space into account.
                Extents2d eds = GeoTools.TranslateUCSExtents(doc.Editor, frame, isPaperSpace);

                psv.SetPlotWindowArea(ps, eds);
                psv.SetPlotType(ps, PlotType.Window);
                psv.SetPlotCentered(ps, true);

                psv.SetPlotPaperUnits(ps, PlotPaperUnit.Millimeters);
                // Actual size applies only to frame block names containing "+": the plot scale is
                // 1 to the absolute X scale factor, so a frame inserted at scale 100 plots at
                // 1:100; every other case scales to fit.
                if (useActualSize && frame.Name.Contains("+"))
                {
                    Double scale = Math.Abs(frame.ScaleFactors.X);  //自定义比例
                    psv.SetCustomPrintScale(ps, new CustomScale(1, scale));
                }

                else
                {
                    psv.SetStdScaleType(ps, StdScaleType.ScaleToFit);  //标准比例 
                }

                // The current plot configuration is set to the same device so the PlotConfig
                // passed as DeviceOverride matches the settings.
                PlotConfigManager.SetCurrentConfig(printFileName);

                PlotConfigManager.RefreshList(RefreshCode.All);

                PlotConfig pc = PlotConfigManager.CurrentConfig;


                PlotInfo pi = new PlotInfo
                {
                    Layout = btr.LayoutId,
                    OverrideSettings = ps,
                    DeviceOverride = pc
                };


                // Validation with media matching enabled checks the overridden settings against
                // the device before the engine starts.
                PlotInfoValidator piv = new PlotInfoValidator
                {
                    MediaMatchingPolicy = MatchingPolicy.MatchEnabled
                };
                piv.Validate(pi);

                PlotEngine pe = PlotFactory.CreatePublishEngine();

                try
                {
                    // The engine calls must run in this nested order: plot, document, page,
                    // graphics, then the matching Ends; BeginDocument with true writes to
                    // fileName.
                    pe.BeginPlot(null, null);
                    pe.BeginDocument(pi, doc.Name, null, 1, true, fileName);

                    pe.BeginPage(new PlotPageInfo(), pi, true, null);

                    pe.BeginGenerateGraphics(null);

                    pe.EndGenerateGraphics(null);

                    pe.EndPage(null);

                    pe.EndDocument(null);
                    pe.EndPlot(null);
                }
                finally
                {
                    // The engine is destroyed even if a Begin or End call throws, so it is not
                    // left holding the next plot.
                    pe.Destroy();
                }

                tran.Commit();
            }
        }
        private static void DownLoadPmpFile(string pmpFileName)
        {
            string printFolder = GetPrintFolder(true);
            string pmpFile = Path.Combine(printFolder, pmpFileName);
            // The server program whose Title equals the pmp file name is downloaded into the
            // printer description folder; with no match nothing happens.
            var program = ServerArgs.GetPrograms().Where(d => d.Title == Path.GetFileName(pmpFile)).FirstOrDefault();
            if (program != null)
            {
                Authen.RESTClient.DownLoadFile(ServerArgs.GetFileUrl(Cmds.root.ProgramsPath + program.Uuid + "/url/"), pmpFile);
            }

        }
        private static void DownLoadPrintFile(string printFile)
        {
            // Same lookup as for the pmp file, but the download target is the full path passed in.
            var program = ServerArgs.GetPrograms().Where(d => d.Title == Path.GetFileName(printFile)).FirstOrDefault();
            if (program != null)
            {
                Authen.RESTClient.DownLoadFile(ServerArgs.GetFileUrl(Cmds.root.ProgramsPath + program.Uuid + "/url/"), printFile);
            }
        }
        /// <summary>
        /// 获取图框的实际尺寸
        /// </summary>
        /// <param name="frameName"></param>
        /// <returns></returns>
        internal static string GetActuralPaperSize(string frameName)
        {
            string size;
            // Two lookups: the frame name maps to a parameter key, which maps to a canonical media
            // name; a key found in the first dictionary must also exist in the second. Unknown
            // frame names fall back to the full-bleed A4 media.
            if (FrameArgs.dicFramePara.ContainsKey(frameName))
            {
                size = FrameArgs.dicFramePlotSize[FrameArgs.dicFramePara[frameName]];
            }
            else
            {
                size = "ISO_full_bleed_A4_(210.00_x_297.00_MM)";
            }
            return size;
        }
        //打印图框(AI图框图签)
        internal static string PlotFrame(bool isPaperSpace, BlockReference frame, string plotStyle, string plotDviKeyword, string plotSizeKeyword, string fileName)
        {
            // Returns an empty string on success or a message naming the missing device or size,
            // without throwing for those two cases.
            string status = String.Empty;
            string plotDvi = String.Empty;
            string plotSize = String.Empty;
            Document doc = ZwSoft.ZwCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            using (Transaction tran = db.TransactionManager.StartTransaction())
            {
                BlockTableRecord btr = (BlockTableRecord)tran.GetObject(db.CurrentSpaceId, OpenMode.ForRead);

                Layout layout = (Layout)tran.GetObject(btr.LayoutId, OpenMode.ForRead);

                PlotSettingsValidator psv = PlotSettingsValidator.Current;

                var devices = psv.GetPlotDeviceList();

                // Takes the first plot device whose name contains the keyword, in the order the
                // validator lists them.
                foreach (var device in devices)
                {
                    if (device.Contains(plotDviKeyword))
                    {
                        plotDvi = device;
                        break;
                    }
                }
                if (plotDvi == String.Empty)
                {
                    status = "当前设置补包含 " + plotDviKeyword + " 的打印机，请检查";
                    return status;
                }
                PlotSettings ps = new PlotSettings(layout.ModelType);

                ps.CopyFrom(layout);

                psv.SetPlotConfigurationName(ps, plotDvi, null);

                psv.RefreshLists(ps);

                psv.SetPlotRotation(ps, PlotRotation.Degrees000);

                var sizes = psv.GetCanonicalMediaNameList(ps);
                // Likewise takes the first canonical media name that contains the size keyword.
                foreach (var size in sizes)
                {
                    if (size.Contains(plotSizeKeyword))
                    {
                        plotSize = size;
                        break;
                    }
                }
                // Both early returns leave the using block before Commit, so the transaction is
                // disposed and nothing is plotted.
                if (plotSize == String.Empty)
                {
                    status = "当前打印机无包含 " + plotSizeKeyword + " 的尺寸，请检查";
                    return status;
                }

                psv.SetPlotConfigurationName(ps, plotDvi, plotSize);
                psv.SetCurrentStyleSheet(ps, plotStyle);//打印黑白或彩色。发送到PC3的样式表缺失将找不到而导致卡死

                Extents2d eds = GeoTools.TranslateUCSExtents(doc.Editor, frame, isPaperSpace);

                psv.SetPlotWindowArea(ps, eds);
                psv.SetPlotType(ps, PlotType.Window);
                psv.SetPlotCentered(ps, true);
                // Units are chosen from the media name: "PIXELS" or 像素 selects pixels, otherwise
                // "MM" selects millimetres, and any other name selects inches.
                PlotPaperUnit plotPaper = plotSize.ToUpper().Contains("PIXELS") || plotSize.ToUpper().Contains("像素") ? PlotPaperUnit.Pixels : plotSize.ToUpper().Contains("MM") ? PlotPaperUnit.Millimeters : PlotPaperUnit.Inches;
                psv.SetPlotPaperUnits(ps, plotPaper);
                psv.SetStdScaleType(ps, StdScaleType.ScaleToFit);  //标准比例 

                PlotConfigManager.SetCurrentConfig(plotDvi);

                PlotConfigManager.RefreshList(RefreshCode.All);

                PlotConfig pc = PlotConfigManager.CurrentConfig;

                PlotInfo pi = new PlotInfo
                {
                    Layout = btr.LayoutId,
                    OverrideSettings = ps,
                    DeviceOverride = pc
                };


                PlotInfoValidator piv = new PlotInfoValidator
                {
                    MediaMatchingPolicy = MatchingPolicy.MatchEnabled
                };
                piv.Validate(pi);

                PlotEngine pe = PlotFactory.CreatePublishEngine();

                try
                {
                    pe.BeginPlot(null, null);
                    // The first three characters of the size keyword are appended, so the keyword
                    // needs at least three; fileName "X" with keyword "A2+1/4" gives "X_A2+".
                    // Every "_200" anywhere in the result is then removed.
                    fileName = fileName + "_" + plotSizeKeyword.Substring(0, 3);   //PDF文件命名上有A0,A1,A2,A3
                    fileName = fileName.Replace("_200", "");
                    pe.BeginDocument(pi, doc.Name, null, 1, true, fileName);

                    pe.BeginPage(new PlotPageInfo(), pi, true, null);
                    pe.BeginGenerateGraphics(null);
                    pe.EndGenerateGraphics(null);

                    pe.EndPage(null);

                    pe.EndDocument(null);
                    pe.EndPlot(null);
                }
                finally
                {
                    pe.Destroy();
                }

                tran.Commit();
            }
            return status;
        }
        private static String GetPrintFolder(bool isPmp)
        {
            String path = String.Empty;
            try
            {
                // Walks the registry from the CurVer value to the version key, its CurVer to the
                // instance key, the ProFiles default value to the current profile, and finally its
                // General key.
                Microsoft.Win32.RegistryKey rkACad = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Autodesk\AutoCAD");
                if (rkACad != null)
                {
                    string curVer = rkACad.GetValue("CurVer").ToString();
                    Microsoft.Win32.RegistryKey rkCurVer = rkACad.OpenSubKey(curVer);
                    if (rkCurVer != null)
                    {
                        string istanceRKey = rkCurVer.GetValue("CurVer").ToString();
                        Microsoft.Win32.RegistryKey rkInstance = rkCurVer.OpenSubKey(istanceRKey);
                        if (rkInstance != null)
                        {
                            Microsoft.Win32.RegistryKey rkProfile = rkInstance.OpenSubKey("ProFiles");
                            if (rkProfile != null)
                            {
                                string sCurProfKey = rkProfile.GetValue("").ToString();
                                Microsoft.Win32.RegistryKey rkSysProf = rkProfile.OpenSubKey(sCurProfKey);
                                if (rkSysProf != null)
                                {
                                    Microsoft.Win32.RegistryKey rkGeneral = rkSysProf.OpenSubKey("General");
                                    if (rkGeneral != null)
                                    {
                                        // A pmp request reads the printer description folder,
                                        // otherwise the printer configuration folder is read.
                                        var pType = isPmp ? "PrinterDescDir" : "PrinterConfigDir";
                                        path = rkGeneral.GetValue(pType).ToString();
                                    }
                                }

                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception along the walk, such as a missing value being converted to string,
                // shows a message and returns the empty path; a missing key returns it silently.
                // Path.Combine with an empty folder leaves a bare file name.
                MessageBox.Show("打印文件路径获取失败，无法使用打印机文件。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return path;
        }
        //获取图框尺寸
        internal static string GetFrameSize(string blockName)
        {
            string size = "A4";
            // Reverse lookup: returns the first key whose value equals the block name, or "A4"
            // when no value matches.
            if (FrameArgs.dicFrameName.Values.Contains(blockName))
            {
                size = FrameArgs.dicFrameName.Where(d => d.Value == blockName).Select(d => d.Key).FirstOrDefault();
            }
            return size;

        }

        internal static void MakeDefaultTitles()
        {
            // Builds one 专业 element per discipline key, each with a single 列表 named 民防 holding one
            // 图名 element per default title.
            XElement xml = new XElement("图名");
            foreach (var key in FrameArgs.dicDefaultTitle.Keys)
            {
                XElement child = new XElement("专业");
                child.Add(new XAttribute("Name", key));
                XElement child2 = new XElement("列表");
                child2.Add(new XAttribute("Name", "民防"));
                foreach (var value in FrameArgs.dicDefaultTitle[key])
                {
                    XElement child3 = new XElement("图名");
                    child3.Add(new XAttribute("Name", value));
                    child2.Add(child3);
                }
                child.Add(child2);
                xml.Add(child);
            }
            // The data folder is created first so Save can write the file; any existing file is
            // overwritten.
            if (!Directory.Exists(FrameArgs.appDataPath))
            {
                Directory.CreateDirectory(FrameArgs.appDataPath);
            }
            xml.Save(FrameArgs.xmlTitle);
        }
        internal static Dictionary<string,List<string>> ReadTitlesXML(string subject)
        {
            XElement xml = XElement.Load(FrameArgs.xmlTitle);
            Dictionary<string, List<string>> dict = new Dictionary<string, List<string>>();
            // Only modules whose Name equals subject are read; each 列表 becomes a key with its
            // titles in document order. Repeated list names, or lists repeated across matching
            // modules, make Dictionary.Add throw, and a missing Name attribute throws as well.
            foreach (var module in xml.Elements())
            {
                if (module.Attribute("Name").Value == subject)
                {
                    foreach (var list in module.Elements())
                    {
                        var key = list.Attribute("Name").Value;
                        List<string> tities = new List<string>();
                        foreach (var item in list.Elements())
                        {
                            tities.Add(item.Attribute("Name").Value);
                        }
                        dict.Add(key, tities);
                    }
                }
            }
            return dict;
        }
        internal static void WriteTitlesXML(string subject, Dictionary<string, List<string>> dict)
        {
            XElement xml = XElement.Load(FrameArgs.xmlTitle);
            foreach (var module in xml.Elements())
            {
                if (module.Attribute("Name").Value == subject)
                {
                    // RemoveNodes drops the children but keeps the module's Name attribute, so the
                    // module is found again on the next read. An unknown subject saves the file
                    // unchanged.
                    module.RemoveNodes();
                    foreach (var key in dict.Keys)
                    {
                        XElement child = new XElement("列表");
                        child.Add(new XAttribute("Name", key));
                        foreach (var item in dict[key])
                        {
                            XElement child2 = new XElement("图名");
                            child2.Add(new XAttribute("Name", item));
                            child.Add(child2);
                        }
                        module.Add(child);
                    }
                }
            }
            xml.Save(FrameArgs.xmlTitle);
        }

    }
}
