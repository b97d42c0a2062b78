/*
 * Builds pieces of a door cutaway section: a protective window block driven by a door's XData,
 * upper beams found by crossing selections near a door, a hook ring with its leader label, a
 * wartime leader, elevation marks at both ends of the section, and vertical column lines. Most
 * methods do not draw straight into the database; they queue lines in this.Lines, dimensions in
 * Dims and inserted block ids in BlockIds. They share static state: keyHeight for level and
 * thickness values, Pt as the section's origin, RealSection as the plan cut line, and the Pts_
 * point lists. A plan point becomes a section X by projecting it onto RealSection and adding its
 * distance from the section's start point to Pt.X.
 */
using Authen.RESTAPI;
using DotNetARX;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using Entity = ZwSoft.ZwCAD.DatabaseServices.Entity;

namespace PririTro.RalveVik
{
	public partial class CutawayView : Form
	{
		/// <summary>
		/// Inserts the window block raised by keyHeight[Thick_Surface], with the door's 型号 XData as
		/// its attribute. If the insert returns ObjectId.Null, that is returned and no dynamic
		/// property is set. Opening height and sill come from the door's XData, and a negative
		/// factor sets the mirror flag to 1.
		/// </summary>
		private ObjectId DrawFHWindow(Database db, BlockReference door, string blockName, Point3d blockPt, bool isDrawLength, double factor)
		{
			string xdataValue = XDataTools.GetXDataValue(door.ObjectId, "型号");
			Point3d blockPt2 = blockPt + new Vector3d(0.0, CutawayView.keyHeight[DoorArgs.Thick_Surface], 0.0);
			Dictionary<string, string> dictionary = new Dictionary<string, string>
			{
				{
					"型号",
					xdataValue
				}
			};
			ObjectId objectId = BlockTools.InsertBlockReference(db.CurrentSpaceId, CommonTools.GetLayer(db, blockName, CommonArgs.layerFHDoor), blockName, blockPt2, new Scale3d(1.0), 0.0, dictionary);
			if (objectId == ObjectId.Null)
			{
				return objectId;
			}
			double height = Convert.ToDouble(XDataTools.GetXDataValue(door.ObjectId, "门洞高"));
			BlockTools.SetDynBlockValue(objectId, "窗高", height);
			double height2 = Convert.ToDouble(XDataTools.GetXDataValue(door.ObjectId, "门槛"));
			BlockTools.SetDynBlockValue(objectId, "窗台高", height2);
			BlockTools.SetDynBlockValue(objectId, "镜像", (factor > 0.0) ? (short)0 : (short)1);
			// Blocks whose name ends in _P get a 50 wall thickness and four brick-wall lines. The
			// base is moved 100 left only after insertion, so the block itself stays put. The two
			// verticals sit 200 apart and rise Thick_Height − Thick_Top. The horizontals sit at
			// sill height and at sill plus opening height: point3d5 cancels point3d4's rise, so
			// sill 300 and height 2000 put them 300 and 2300 above the shifted base.
			if (blockName.EndsWith("_P"))
			{
				BlockTools.SetDynBlockValue(objectId, "墙厚", 50.0);
				blockPt2 += new Vector3d(-100.0, 0.0, 0.0);
				Point3d point3d = blockPt2 + new Vector3d(0.0, height2, 0.0);
				Point3d point3d2 = point3d + new Vector3d(200.0, 0.0, 0.0);
				Point3d point3d3 = blockPt2 + new Vector3d(200.0, 0.0, 0.0);
				Point3d point3d4 = blockPt2 + new Vector3d(0.0, CutawayView.keyHeight[DoorArgs.Thick_Height] - CutawayView.keyHeight[DoorArgs.Thick_Top], 0.0);
				Point3d point3d5 = point3d4 + new Vector3d(0.0, -CutawayView.keyHeight[DoorArgs.Thick_Height] + CutawayView.keyHeight[DoorArgs.Thick_Top] + height2 + height, 0.0);
				Point3d point3d6 = point3d5 + new Vector3d(200.0, 0.0, 0.0);
				Point3d point3d7 = point3d4 + new Vector3d(200.0, 0.0, 0.0);
				Line line = new Line(blockPt2, point3d4);
				Line line2 = new Line(point3d3, point3d7);
				Line line3 = new Line(point3d, point3d2);
				Line line4 = new Line(point3d5, point3d6);
				line.Layer = CommonArgs.layerBrickWall;
				line2.Layer = CommonArgs.layerBrickWall;
				line3.Layer = CommonArgs.layerBrickWall;
				line4.Layer = CommonArgs.layerBrickWall;
				CutawayView.ListAddAll<Line>(ref this.Lines, new Line[]
				{
					line,
					line2,
					line3,
					line4
				});
			}
			// Only _F blocks also take their width from the door's 门洞宽 XData.
			if (blockName.EndsWith("_F"))
			{
				double width = Convert.ToDouble(XDataTools.GetXDataValue(door.ObjectId, "门洞宽"));
				BlockTools.SetDynBlockValue(objectId, "窗宽", width);
			}
			return objectId;
		}

		private void DrawHorUpperBeam(Database db, BlockReference block, List<Point3d> Pts_Dim_Door, Point3d ptV, Point3d _pt3)
		{
			Point3d pt = GeoTools.PolarPoint(block.Position, GeoTools.AngleFromXAxis(block.Position, ptV), Convert.ToDouble(this.textBoxUpperBeam.Text));
			Point3d pt2 = GeoTools.PolarPoint(ptV, GeoTools.AngleFromXAxis(ptV, block.Position), Convert.ToDouble(this.textBoxUpperBeam.Text));
			PromptSelectionResult promptSelectionResult = Tools.GetEditor(db).SelectCrossingWindow(pt, pt2);
			if (promptSelectionResult.Status == PromptStatus.OK)
			{
				Curve curve = (from d in promptSelectionResult.Value.GetObjectIds().Where(delegate(ObjectId d)
				{
					Type type = d.GetObject(OpenMode.ForRead).GetType();
					return type == typeof(Line) || type == typeof(Polyline);
				}).Select(delegate(ObjectId d)
				{
					Entity @object = (Entity)d.GetObject(OpenMode.ForRead);
					return (Curve)@object;
				})
				where d.Layer == CommonArgs.layerShade && GeoMath.GetOrthogonal(new Line(ptV, block.Position), new Line(d.StartPoint, d.EndPoint), false) && !d.Closed
				select d).FirstOrDefault<Curve>();
				if (curve != null)
				{
					// The beam is drawn only when its start point is nearer to RealSection than
					// the door is. Two shade lines at _pt3.Y+300 and +600 span the projected X of
					// the beam's start and end. The same two heights are passed to the door
					// dimension points.
					double t = GeoMath.Ppln(curve.StartPoint, CutawayView.RealSection).DistanceTo(curve.StartPoint);
					double t2 = GeoMath.Ppln(block.Position, CutawayView.RealSection).DistanceTo(block.Position);
					if (t < t2)
					{
						double v = GeoMath.Ppln(curve.StartPoint, CutawayView.RealSection).DistanceTo(CutawayView.RealSection.StartPoint);
						double v2 = GeoMath.Ppln(curve.EndPoint, CutawayView.RealSection).DistanceTo(CutawayView.RealSection.StartPoint);
						Point3d t3 = new Point3d(CutawayView.Pt.X + v, _pt3.Y + 300.0, 0.0);
						Point3d point3d = new Point3d(CutawayView.Pt.X + v2, _pt3.Y + 300.0, 0.0);
						Line line = new Line(t3, point3d);
						Point3d pt3 = t3 + new Vector3d(0.0, 300.0, 0.0);
						point3d += new Vector3d(0.0, 300.0, 0.0);
						Line line2 = new Line(pt3, point3d);
						line.Layer = CommonArgs.layerShade;
						line2.Layer = CommonArgs.layerShade;
						CutawayView.ListAddAll<Line>(ref this.Lines, new Line[]
						{
							line,
							line2
						});
						Pts_Dim_Door.Add(_pt3 + new Vector3d(0.0, 300.0, 0.0));
						Pts_Dim_Door.Add(_pt3 + new Vector3d(0.0, 600.0, 0.0));
					}
				}
			}
		}

		/// <summary>
		/// Returns silently when the block has no location point or the selection fails. Only the
		/// first shade curve that is orthogonal to the pt-to-block direction is used, because of
		/// the break. When one is found it sets hasUpperBeam and returns isBefore through the ref
		/// parameters.
		/// </summary>
		private void DrawVerUpperBeam(Database db, BlockReference block, Point3d _pt1, ref List<Point3d> Pts_Dim_Door, ref bool hasUpperBeam, ref bool isBefore, Point3d _pt2, Point3d _pt3, Point3d _pt4, Line _ln4, Line _ln5, Line _ln6)
		{
			Point3d pt;
			Point3d ptV;
			if (!CommonTools.HasLocationPoint(block, out pt, out ptV))
			{
				return;
			}
			Point3d pt2 = GeoTools.PolarPoint(block.Position, GeoTools.AngleFromXAxis(block.Position, ptV), Convert.ToDouble(this.textBoxUpperBeam.Text));
			Point3d pt3 = GeoTools.PolarPoint(ptV, GeoTools.AngleFromXAxis(ptV, block.Position), Convert.ToDouble(this.textBoxUpperBeam.Text));
			PromptSelectionResult promptSelectionResult = Tools.GetEditor(db).SelectCrossingWindow(pt2, pt3);
			if (promptSelectionResult.Status != PromptStatus.OK)
			{
				return;
			}
			foreach (ObjectId objectId in promptSelectionResult.Value.GetObjectIds())
			{
				// Matched by DXF name; lines, polylines and lightweight polylines (LWPOLYLINE)
				// are picked up here.
				if (objectId.ObjectClass.DxfName == "LINE" || objectId.ObjectClass.DxfName == "POLYLINE" || objectId.ObjectClass.DxfName == "LWPOLYLINE")
				{
					Curve curve = (Curve)objectId.GetObject(OpenMode.ForRead);
					if (curve.Layer == CommonArgs.layerShade && GeoMath.GetOrthogonal(GeoTools.AngleFromXAxis(pt, block.Position) - new Line(curve.StartPoint, curve.EndPoint).Angle, true))
					{
						hasUpperBeam = true;
						Point3d point3d = GeoMath.Ppln(curve.StartPoint, CutawayView.RealSection);
						// The beam is a 300-high block starting 300 above _pt2, at the X projected
						// from the curve's start point.
						Point3d point3d2 = new Point3d(CutawayView.Pt.X + point3d.DistanceTo(CutawayView.RealSection.StartPoint), _pt2.Y + 300.0, 0.0);
						Point3d point3d3 = point3d2 + new Vector3d(0.0, 300.0, 0.0);
						Point3d point3d4 = GeoMath.Ppln(point3d2, _ln4);
						Point3d point3d5 = GeoMath.Ppln(point3d3, _ln4);
						Point3d point3d6 = GeoMath.Ppln(point3d2, _ln6);
						Point3d point3d7 = GeoMath.Ppln(point3d3, _ln6);
						// isBefore is true when the beam's lower corner lies nearer to _ln4 than
						// to _ln6. The wall outline is then routed from _pt2 through the _ln4 side
						// up to _pt1; otherwise it runs from _pt3 via _ln6 to _pt4. The opposite
						// side line and _ln5 are queued unchanged.
						isBefore = (point3d2.DistanceTo(point3d4) < point3d2.DistanceTo(point3d6));
						Line line = isBefore ? new Line(_pt2, point3d4) : new Line(_pt3, point3d6);
						Line line2 = new Line(isBefore ? point3d4 : point3d6, point3d2);
						Line line3 = new Line(point3d2, point3d3);
						Line line4 = new Line(point3d3, isBefore ? point3d5 : point3d7);
						Line line5 = isBefore ? new Line(point3d5, _pt1) : new Line(point3d7, _pt4);
						line.Layer = CommonArgs.layerWall;
						line2.Layer = CommonArgs.layerWall;
						line3.Layer = CommonArgs.layerWall;
						line4.Layer = CommonArgs.layerWall;
						line5.Layer = CommonArgs.layerWall;
						CutawayView.ListAddAll<Line>(ref this.Lines, new Line[]
						{
							isBefore ? _ln6 : _ln4,
							_ln5,
							line,
							line2,
							line3,
							line4,
							line5
						});
						List<Point3d> list = new List<Point3d>();
						Line line6 = new Line(line4.StartPoint + new Vector3d(0.0, 300.0, 0.0), line4.EndPoint + new Vector3d(0.0, 300.0, 0.0));
						CutawayView.ListAddAll<Point3d>(ref list, new Point3d[]
						{
							line4.StartPoint,
							line4.EndPoint
						});
						CommonTools.PointToDim(list, line6, ref CutawayView.Dims, CutawayView.dimStyleId, null);
						CutawayView.ListAddAll<Point3d>(ref Pts_Dim_Door, new Point3d[]
						{
							point3d2,
							point3d3
						});
						break;
					}
				}
			}
		}

		/// <summary>
		/// Inserts the ring, then sizes it: the length is 100, or 120 for code RFJ01-2008 unless
		/// the genre is the blast valve. The blast-valve genre adds a dimension point num below
		/// ringPt and skips the vertical ring dimension. The horizontal ring dimension is drawn
		/// only when isDrawLength is false. The ring id is returned even when it is Null, and then
		/// nothing else is drawn.
		/// </summary>
		private ObjectId DrawRing(Database db, double factor, Point3d _pt1, Point3d ringPt, bool isDrawLength, RFDoorDetail dbDoor, ref List<Point3d> dimDoor)
		{
			ObjectId objectId = BlockTools.InsertBlockReference(db.CurrentSpaceId, CommonArgs.layerRing, DoorArgs.blockRing, ringPt, new Scale3d(1.0), 0.0);
			if (objectId != ObjectId.Null)
			{
				double num = 100.0;
				BlockTools.SetDynBlockValue(objectId, "顶板厚", CutawayView.keyHeight[DoorArgs.Thick_Top]);
				if (dbDoor.Code == "RFJ01-2008" && dbDoor.Genre != "防爆波活门")
				{
					num = 120.0;
				}
				BlockTools.SetDynBlockValue(objectId, "长度", num);
				if (dbDoor.Genre == "防爆波活门")
				{
					dimDoor.Add(ringPt + new Vector3d(0.0, -num, 0.0));
					if (!isDrawLength)
					{
						this.RingDim_Hor(true, _pt1, ringPt);
					}
				}
				else
				{
					this.RingDim_Ver(factor, ringPt, num);
					if (!isDrawLength)
					{
						this.RingDim_Hor(false, _pt1, ringPt);
					}
				}
				this.BlockIds.Add(objectId);
				BlockReference blockReference = (BlockReference)objectId.GetObject(OpenMode.ForRead);
				// The hook count appears in the label only when it is above 1. %%c is the CAD code
				// for the diameter symbol.
				string arg = (dbDoor.Ring_Number > 1) ? dbDoor.Ring_Number.ToString() : string.Empty;
				Dictionary<string, string> dictionary = new Dictionary<string, string>
				{
					{
						"上标注",
						string.Format("吊钩{0}%%c{1}", arg, dbDoor.Ring_Diameter)
					},
					{
						"下标注",
						(num == 100.0) ? "R50" : "R60"
					}
				};
				ObjectId objectId2 = BlockTools.InsertBlockReference(db.CurrentSpaceId, CommonTools.GetLayer(db, DoorArgs.blockLead, CommonArgs.layerLead), DoorArgs.blockLead, blockReference.Position + new Vector3d(0.0, -50.0, 0.0), new Scale3d(0.5), 0.0, dictionary);
				if (objectId2 != ObjectId.Null)
				{
					// The baseline fits the longer label; %%c is three characters but draws as
					// one, hence the −2. For count 2 and diameter 20, "吊钩2%%c20" has 8 characters,
					// giving 6, against 3 for "R50". So the baseline is 6 × 175 × 0.7 = 735.
					int num2 = Math.Max(BlockTools.GetAttributeInBlockReference(objectId2, "上标注").Length - 2, BlockTools.GetAttributeInBlockReference(objectId2, "下标注").Length);
					BlockTools.SetDynBlockValue(objectId2, "基线长", (double)num2 * 175.0 * 0.7);
					BlockTools.SetDynBlockValue(objectId2, "转折点 Y", 300.0 + CutawayView.keyHeight[DoorArgs.Thick_Top]);
					this.BlockIds.Add(objectId2);
				}
			}
			return objectId;
		}

		/// <summary>
		/// Does nothing for a null block id. The leader is offset 75 up and 75 × factor sideways,
		/// and its turning point X is 650 + 200 × factor, so factor 1 gives 850 and −1 gives 450.
		/// The seven-character label gives a 980 baseline at 140 per character.
		/// </summary>
		private void WartimeLead(Database db, ObjectId brId, double factor)
		{
			if (brId == ObjectId.Null)
			{
				return;
			}
			string contents = "临战安装活门槛";
			double scale = 0.5;
			BlockReference blockReference = (BlockReference)brId.GetObject(OpenMode.ForRead);
			Dictionary<string, string> atts = new Dictionary<string, string>
			{
				{
					"上标注",
					contents
				}
			};
			ObjectId objectId = BlockTools.InsertBlockReference(db.CurrentSpaceId, CommonTools.GetLayer(db, DoorArgs.blockLead, CommonArgs.layerLead), DoorArgs.blockLead, blockReference.Position + new Vector3d(factor * 75.0, 75.0, 0.0), new Scale3d(scale), 0.0, atts);
			if (objectId != ObjectId.Null)
			{
				BlockTools.SetDynBlockValue(objectId, "转折点 Y", 300.0);
				BlockTools.SetDynBlockValue(objectId, "转折点 X", 650.0 + factor * 200.0);
				BlockTools.SetDynBlockValue(objectId, "基线长", 140.0 * (double)contents.Length);
				this.BlockIds.Add(objectId);
			}
		}

		/// <summary>
		/// Returns the foot of the perpendicular from _pt onto the line joining the list's first
		/// and last points. First() throws on an empty list.
		/// </summary>
		private static Point3d ProjectToWall(Point3d _pt, List<Point3d> pts)
		{
			return GeoMath.Ppln(_pt, new Line(pts.First<Point3d>(), pts.Last<Point3d>()));
		}

		/// <summary>
		/// The elevation text is formatted from keyHeight[code], while the base-elevation attribute
		/// stores the key itself and the float value starts at "0". The block id is added to
		/// BlockIds only when the insert succeeds.
		/// </summary>
		private ObjectId DrawElevation(Database db, Point3d pt, string blockName, string code)
		{
			Dictionary<string, string> atts = new Dictionary<string, string>
			{
				{
					"标高",
					CommonTools.GetElvString(CutawayView.keyHeight[code])
				},
				{
					"基础标高",
					code
				},
				{
					"浮动值",
					"0"
				}
			};
			ObjectId objectId = BlockTools.InsertBlockReference(db.CurrentSpaceId, CommonTools.GetLayer(db, blockName, CommonArgs.layerDimElv), blockName, pt, new Scale3d(0.5), 0.0, atts);
			if (objectId != ObjectId.Null)
			{
				BlockTools.SetDynBlockValue(objectId, "形式", "带基线标高");
				this.BlockIds.Add(objectId);
			}
			return objectId;
		}

		/// <summary>
		/// Places six marks for the surface, top and soil levels. Right-hand marks go at each
		/// list's last point pushed right by distanceRight, and left-hand marks at its first point
		/// pushed left by distanceLeft. Each list must be non-empty.
		/// </summary>
		private void DrawElvs(Database db, double distanceRight, double distanceLeft)
		{
			this.DrawElevation(db, CutawayView.Pts_Surface.Last<Point3d>() + new Vector3d(distanceRight, 0.0, 0.0), DoorArgs.blockElv_RIGHT, DoorArgs.Surface);
			this.DrawElevation(db, CutawayView.Pts_Top_Out.Last<Point3d>() + new Vector3d(distanceRight, 0.0, 0.0), DoorArgs.blockElv_RIGHT, DoorArgs.Top);
			this.DrawElevation(db, CutawayView.Pts_Soil.Last<Point3d>() + new Vector3d(distanceRight, 0.0, 0.0), DoorArgs.blockElv_RIGHT, DoorArgs.Soil);
			this.DrawElevation(db, CutawayView.Pts_Surface.First<Point3d>() - new Vector3d(distanceLeft, 0.0, 0.0), DoorArgs.blockElv_LEFT, DoorArgs.Surface);
			this.DrawElevation(db, CutawayView.Pts_Top_Out.First<Point3d>() - new Vector3d(distanceLeft, 0.0, 0.0), DoorArgs.blockElv_LEFT, DoorArgs.Top);
			this.DrawElevation(db, CutawayView.Pts_Soil.First<Point3d>() - new Vector3d(distanceLeft, 0.0, 0.0), DoorArgs.blockElv_LEFT, DoorArgs.Soil);
		}

		/// <summary>
		/// Joins points in pairs (0–1, 2–3, …); an odd final point is ignored, so 5 points give 2
		/// lines. colorIndex must hold a boxed int for the cast to succeed.
		/// </summary>
		private void DrawPointToLine(List<Point3d> points, string layer, object colorIndex = null)
		{
			for (int i = 0; i < points.Count<Point3d>() - 1; i += 2)
			{
				Line line = new Line
				{
					StartPoint = points[i],
					EndPoint = points[i + 1],
					Layer = layer
				};
				if (colorIndex != null)
				{
					line.ColorIndex = (int)colorIndex;
				}
				this.Lines.Add(line);
			}
		}

		/// <summary>
		/// Each column curve yields an offset num from the section start via GeoMath.Dppp_Length. A
		/// vertical shade line is drawn at that X unless it lands on or inside a wall.
		/// </summary>
		private void DrawColumn(List<Curve> l_Column)
		{
			foreach (Curve curve in l_Column)
			{
				double num = GeoMath.Dppp_Length(CutawayView.RealSection.StartPoint, curve.StartPoint, curve.EndPoint);
				int i = 0;
				bool flag = true;
				int num2 = 0;
				// A wall point within 1 unit of the column's X cancels the line. Otherwise i
				// becomes the index of the first wall point to its right. With wall offsets 0,
				// 200, 1000, 1200: num 100 gives index 1, which is odd, so the column is inside a
				// wall pair and skipped. num 500 gives index 2, which is even, and the check goes
				// on. If no point lies to the right, i stays 0.
				while (num2 < CutawayView.Pts_Wall.Count<Point3d>())
				{
					if (Math.Abs(CutawayView.Pts_Wall[num2].X - CutawayView.Pt.X - num) < 1.0)
					{
						flag = false;
						break;
					}
					if (CutawayView.Pts_Wall[num2].X - CutawayView.Pt.X > num)
					{
						i = num2;
						break;
					}
					num2++;
				}
				if (i % 2 == 0)
				{
					if (flag)
					{
						// The same test repeats against brick-wall points, reusing i. If no brick
						// point lies to the right, the wall result stands.
						int j = 0;
						while (j < CutawayView.Pts_BrickWall.Count<Point3d>())
						{
							if (Math.Abs(CutawayView.Pts_BrickWall[j].X - CutawayView.Pt.X - num) < 1.0)
							{
								flag = false;
								break;
							}
							if (CutawayView.Pts_BrickWall[j].X - CutawayView.Pt.X > num)
							{
								i = j;
								break;
							}
							j++;
						}
						if (i % 2 == 0 && flag)
						{
							// The line runs from the surface thickness up to Thick_Height −
							// Thick_Top above it.
							Line item = new Line
							{
								StartPoint = CutawayView.Pt + new Vector3d(num, CutawayView.keyHeight[DoorArgs.Thick_Surface], 0.0),
								EndPoint = CutawayView.Pt + new Vector3d(num, CutawayView.keyHeight[DoorArgs.Thick_Height] - CutawayView.keyHeight[DoorArgs.Thick_Top] + CutawayView.keyHeight[DoorArgs.Thick_Surface], 0.0),
								Layer = CommonArgs.layerShade
							};
							this.Lines.Add(item);
						}
					}
				}
			}
		}
	}
}
