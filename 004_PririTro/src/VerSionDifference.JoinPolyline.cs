/*
 * Joins two polylines: a curve from pl_Intercept whose midpoint lies outside pl_Clip is joined
 * with a curve from pl_Clip whose midpoint lies inside pl_Intercept. The candidate curves come
 * from CommonTools.GetIntersectionCurves, and the joined polyline's id is returned.
 */
using DotNetARX;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
namespace PririTro
{
	internal static partial class VerSionDifference
	{
		internal static ObjectId JoinPl(this Database db, Polyline pl_Clip, Polyline pl_Intercept)
		{
			Polyline polyline = null;
			Polyline polyline2 = null;
			DBObjectCollection intersectionCurves = CommonTools.GetIntersectionCurves(pl_Clip, pl_Intercept);
			DBObjectCollection intersectionCurves2 = CommonTools.GetIntersectionCurves(pl_Intercept, pl_Clip);
			// Only an exact two-curve result is used; any other count leaves polyline null, so the
			// method returns ObjectId.Null.
			if (intersectionCurves2.Count == 2)
			{
				foreach (Curve item in intersectionCurves2)
				{
					if (!IsMidPtInPolyline(pl_Clip, item))
					{
						db.AddToCurrentSpace(item);
						polyline = (Polyline)item;
						break;
					}
				}
			}
			if (intersectionCurves.Count == 2)
			{
				foreach (Curve item2 in intersectionCurves)
				{
					if (IsMidPtInPolyline(pl_Intercept, item2))
					{
						db.AddToCurrentSpace(item2);
						polyline2 = (Polyline)item2;
						break;
					}
				}
			}
			if ((DisposableWrapper)polyline != (DisposableWrapper)null && (DisposableWrapper)polyline2 != (DisposableWrapper)null)
			{
				try
				{
					// If the join throws, the outside piece is erased and ObjectId.Null returned;
					// on success the joined-in piece and the original pl_Intercept are erased.
					polyline.UpgradeOpen();
					polyline.JoinEntity(polyline2);
					polyline.DowngradeOpen();
					EntTools.Erase(pl_Intercept.ObjectId);
				}
				catch
				{
					EntTools.Erase(polyline.ObjectId);
					return ObjectId.Null;
				}
				EntTools.Erase(polyline2.ObjectId);
			}
			// If only the outside piece was found, it is returned unjoined.
			if ((DisposableWrapper)polyline != (DisposableWrapper)null)
			{
				return polyline.ObjectId;
			}
			return ObjectId.Null;
		}

		private static bool IsMidPtInPolyline(Polyline pl_Targent, Curve c)
		{
			return CommonTools.GetIsInside(GetCurveMidPt(c), pl_Targent);
		}

		private static Point3d GetCurveMidPt(Curve c)
		{
			return c.GetPointAtDist(GetCurveLength(c) / 2.0);
		}

		private static double GetCurveLength(Curve c)
		{
			// The midpoint sits at half this distance along the curve.
			return c.GetDistAtPoint(c.EndPoint) - c.GetDistAtPoint(c.StartPoint);
		}
	}
}
