/*
 * Models a project's floor elevations. Server records become FloorElv objects, which are grouped
 * by Tag into FloorElvs, and all of them are held by ProjectElv. FloorElv keeps elevations in
 * metres as decimals and derives thicknesses in millimetres. GetElvLines turns each floor into
 * three horizontal ElvLine segments whose y offset is the elevation in millimetres.
 * ProjectElv.SendGroup pushes an edited group to the server, using Put for existing floors and
 * Post for new ones. UpdateProjectListElevation then makes the shared static ProjectDetail list
 * match the groups and deletes any server records that dropped out.
 */
using Authen.RESTAPI;
using System;
using System.Collections.Generic;
using System.Linq;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
namespace PririTro
{
    static partial class CvTools
    {
        /// <summary>
        /// Height and Top are aliases with the same values as Arch and Stru, so a switch on them
        /// takes the Arch and Stru branches.
        /// </summary>
        internal enum ElvClass
        {
            Arch,
            Stru,
            Plate,
            None,
            Height = Arch,
            Top = Stru,
        }

        internal partial class ElvLine
        {
            internal List<Line> Lines { get; set; } = new List<Line>();
            internal string Layer { get; set; } = CommonArgs.layerWall;
            /// <summary>
            /// The elevation value arrives in millimetres, and an empty layer argument keeps the
            /// wall layer default.
            /// </summary>
            internal ElvLine(Point3d basePt, double length, double _Value, string layer = "")
            {
                ElvValue = _Value;
                // The label is shown in metres with three decimals, so 3300 gives "3.300".
                StrValue = string.Format("{0:F3}", (_Value / 1000));
                // A zero elevation gets the CAD text code %%p (plus-minus) in front, giving
                // "%%p0.000".
                if (ElvValue == 0) { StrValue = "%%p" + StrValue; }
                if (layer != string.Empty) { Layer = layer; }
                // The segment runs along x for the given length and is raised from basePt by the
                // elevation value in y.
                Line = new LineSegment3d(
                basePt + new Vector3d(0, ElvValue, 0),
                basePt + new Vector3d(length, ElvValue, 0));
            }
        }

        /// <summary>
        /// One floor's elevation record. The public properties mirror the server's ProjectElevation
        /// fields, while the internal ones are derived locally and are not sent back.
        /// </summary>
        internal class FloorElv
        {
            public int Id { get; set; }
            public string Tag { get; set; }
            public int Floor_No { get; set; }
            public decimal Arch_Elv { get; set; }
            public decimal Stru_Elv { get; set; }
            public uint Plate_Thick { get; set; }
            public int Project { get; set; }
            internal decimal Plate_Elv { get; set; }
            internal uint Arch_Thick { get; set; }
            internal uint Stru_Thick { get; set; }
            internal uint Surface_Thick { get; set; }
            internal uint Clear_Height { get; set; }
            internal FloorElv(Authen.RESTAPI.ProjectElevation fe)
            {
                Id = fe.Id;
                Arch_Elv = fe.Arch_Elv;
                Stru_Elv = fe.Stru_Elv;
                Plate_Thick = fe.Plate_Thick;
                Project = fe.Project;
                Tag = fe.Tag;
                Floor_No = fe.Floor_No;
                // Elevations are in metres and thicknesses in millimetres, so Arch 3.300 and Stru
                // 3.250 give Surface_Thick 50. Convert.ToUInt32 rounds to the nearest integer and
                // throws OverflowException when Stru_Elv lies above Arch_Elv.
                Surface_Thick = Convert.ToUInt32((fe.Arch_Elv - fe.Stru_Elv) * 1000);
                // Plate_Elv is the underside of the slab: Stru 3.250 with Plate_Thick 120 gives
                // 3.130.
                Plate_Elv = fe.Stru_Elv - Convert.ToDecimal(Plate_Thick) / 1000;
            }

            /// <summary>
            /// Only the seven stored fields are copied, so derived values never reach the server.
            /// </summary>
            internal ProjectElevation ConvertPe()
            {
                ProjectElevation fe = new ProjectElevation
                {
                    Id = Id,
                    Arch_Elv = Arch_Elv,
                    Stru_Elv = Stru_Elv,
                    Plate_Thick = Plate_Thick,
                    Project = Project,
                    Tag = Tag,
                    Floor_No = Floor_No
                };
                return fe;
            }
            /// <summary>
            /// Put updates the record with this Id and Post creates one. Either way the server's
            /// reply is wrapped in a fresh FloorElv, which recomputes Surface_Thick and Plate_Elv.
            /// </summary>
            internal FloorElv Put()
            {
                return new FloorElv(Authen.ServerArgs.PutElevation(ConvertPe()));
            }
            internal FloorElv Post()
            {
                return new FloorElv(Authen.ServerArgs.PostElevation(ConvertPe()));
            }

            /// <summary>
            /// Builds one ElvLine per class, all on the same base point and length. Only the Arch
            /// line picks its layer: the floor layer on Floor_No 0 and the shade layer elsewhere.
            /// Stru and Plate pass an empty layer and keep the default.
            /// </summary>
            internal Dictionary<ElvClass, ElvLine> GetElvLines(Point3d _BasePt, double _Length)
            {
                Dictionary<ElvClass, ElvLine> lines = new Dictionary<ElvClass, ElvLine>()
                {
                    { ElvClass.Arch, new ElvLine(_BasePt, _Length, GetElvValue(ElvClass.Arch), Floor_No == 0 ? CommonArgs.layerFloor : CommonArgs.layerShade) },
                    { ElvClass.Stru, new ElvLine(_BasePt, _Length, GetElvValue(ElvClass.Stru), "") },
                    { ElvClass.Plate, new ElvLine(_BasePt, _Length, GetElvValue(ElvClass.Plate), "") },
                };
                return lines;
            }

            /// <summary>
            /// Converts metres to millimetres as a double, so Plate_Elv 3.130 gives 3130. None
            /// falls to the default branch and returns the Arch elevation.
            /// </summary>
            internal double GetElvValue(ElvClass elvClass)
            {
                decimal _eValue;
                switch (elvClass)
                {
                    case ElvClass.Stru:
                        _eValue = Stru_Elv;
                        break;
                    case ElvClass.Plate:
                        _eValue = Plate_Elv;
                        break;
                    default:
                        _eValue = Arch_Elv;
                        break;
                }
                return Convert.ToDouble(_eValue * 1000);
            }
        }

        /// <summary>
        /// A group of floors sharing one Tag, keyed by Floor_No.
        /// </summary>
        internal class FloorElvs
        {
            internal string Tag { get; set; } = "未命名";
            internal Dictionary<int, FloorElv> DicFloorElvs { get; set; } = new Dictionary<int, FloorElv>();
            internal FloorElvs(IList<FloorElv> _FloorElvs)
            {
                // Floors are walked from the highest Floor_No down, so each floor is measured
                // against the one directly above it. The FloorElv objects passed in are changed in
                // place.
                _FloorElvs = _FloorElvs.OrderByDescending(d => d.Floor_No).ToList();
                for (int i = 0; i < _FloorElvs.Count; i++)
                {
                    FloorElv fe = _FloorElvs[i];
                    // The top floor has nothing above it, so its thicknesses and clear height stay
                    // zero, and its Tag names the group.
                    if (i == 0)
                    {
                        fe.Arch_Thick = 0;
                        fe.Stru_Thick = 0;
                        fe.Clear_Height = 0;
                        Tag = fe.Tag;
                    }
                    else
                    {
                        FloorElv fea = _FloorElvs[i - 1];
                        // Example: the floor above has Arch 6.600, Stru 6.550 and Plate 120, and
                        // this floor has Arch 3.300 and Stru 3.250. That gives Arch_Thick 3300,
                        // Stru_Thick 3300 and Clear_Height (6.550 - 3.300) * 1000 - 120 = 3130.
                        fe.Arch_Thick = Convert.ToUInt32((fea.Arch_Elv - fe.Arch_Elv) * 1000);
                        fe.Stru_Thick = Convert.ToUInt32((fea.Stru_Elv - fe.Stru_Elv) * 1000);
                        fe.Clear_Height = Convert.ToUInt32((fea.Stru_Elv - fe.Arch_Elv) * 1000) - fea.Plate_Thick;
                    }
                    // A repeated Floor_No makes Add throw ArgumentException.
                    DicFloorElvs.Add(fe.Floor_No, fe);
                }
            }
            internal FloorElvs()
            {
            }

            /// <summary>
            /// Returns the span in millimetres between the highest and lowest of all Arch, Stru and
            /// Plate elevations in the group. A top Arch of 10.000 and a lowest Plate of -0.120
            /// give 10120. An empty group makes Max throw InvalidOperationException.
            /// </summary>
            internal double GetTotalHeight()
            {
                IEnumerable<decimal> eles = DicFloorElvs.SelectMany(d => new List<decimal>() { d.Value.Arch_Elv, d.Value.Stru_Elv, d.Value.Plate_Elv });
                return Convert.ToDouble((eles.Max(d => d) - eles.Min(d => d)) * 1000);
            }
        }

        internal class ProjectElv
        {
            /// <summary>
            /// The property is static, so every ProjectElv shares one ProjectDetail and each new
            /// instance replaces it.
            /// </summary>
            internal static ProjectDetail ProjectDetail { get; set; }
            internal Dictionary<string, FloorElvs> DicGroupElvs { get; set; } = new Dictionary<string, FloorElvs>();

            internal ProjectElv(ProjectDetail projectDetail)
            {
                ProjectDetail = projectDetail;
                if (ProjectDetail.ListProjectelevation.Count > 0)
                {
                    // Groups records by Tag in sorted order. Within a tag, records with the same
                    // Floor_No collapse to the first one, so FloorElvs never receives a duplicate
                    // floor.
                    DicGroupElvs = ProjectDetail.ListProjectelevation.GroupBy(d => d.Tag).OrderBy(d => d.Key).ToDictionary(d => d.Key, d => new FloorElvs(d.GroupBy(f => f.Floor_No).Select(f => new FloorElv(f.FirstOrDefault())).ToList()));
                }
            }

            /// <summary>
            /// Returns false if any step throws. Local entries already replaced before the
            /// exception stay replaced.
            /// </summary>
            internal bool SendGroup(FloorElvs ge)
            {
                try
                {
                    if (DicGroupElvs.ContainsKey(ge.Tag))
                    {
                        foreach (KeyValuePair<int, FloorElv> d in ge.DicFloorElvs)
                        {
                            if (DicGroupElvs[ge.Tag].DicFloorElvs.ContainsKey(d.Key))
                            {
                                // The incoming floor takes the stored Id so that Put targets the
                                // existing record.
                                d.Value.Id = DicGroupElvs[ge.Tag].DicFloorElvs[d.Key].Id;
                                DicGroupElvs[ge.Tag].DicFloorElvs[d.Key] = d.Value.Put();
                            }
                            else
                            {
                                DicGroupElvs[ge.Tag].DicFloorElvs.Add(d.Key, d.Value.Post());
                            }
                        }
                        // Floors of the stored group that are missing from ge are dropped locally
                        // here. Their server records are deleted later by
                        // UpdateProjectListElevation, because their Ids no longer appear in any
                        // group.
                        List<int> keyDelete = DicGroupElvs[ge.Tag].DicFloorElvs.Values.Select(d => d.Floor_No).Except(ge.DicFloorElvs.Values.Select(d => d.Floor_No)).ToList();
                        keyDelete.ForEach(d => { DicGroupElvs[ge.Tag].DicFloorElvs.Remove(d); });
                    }
                    else
                    {
                        // For a new tag every floor is posted, and the replies are rebuilt through
                        // FloorElvs so their thicknesses are derived.
                        DicGroupElvs.Add(ge.Tag, new FloorElvs(ge.DicFloorElvs.Select(d => d.Value.Post()).ToList()));
                    }
                    // This runs after the groups change, so the shared list and the server follow
                    // them.
                    UpdateProjectListElevation();
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            private void UpdateProjectListElevation()
            {
                // This is a lazy sequence: each enumeration below calls ConvertPe again and builds
                // new objects.
                IEnumerable<ProjectElevation> projectElevations = DicGroupElvs.Values.SelectMany(d => d.DicFloorElvs.Values).Select(d => d.ConvertPe());
                foreach (ProjectElevation fe in projectElevations)
                {
                    // Ids not yet in the list are added. Entries already present take the current
                    // values.
                    ProjectElevation old = ProjectDetail.ListProjectelevation.Where(d => d.Id == fe.Id).FirstOrDefault();
                    if (old is null)
                    {
                        ProjectDetail.ListProjectelevation.Add(fe);
                    }
                    else
                    {
                        old.Arch_Elv = fe.Arch_Elv;
                        old.Stru_Elv = fe.Stru_Elv;
                        old.Plate_Thick = fe.Plate_Thick;
                        old.Project = fe.Project;
                        old.Tag = fe.Tag;
                        old.Floor_No = fe.Floor_No;
                    }
                };
                // After the adds and updates, any Id left in the list but absent from all groups
                // is removed from the list and deleted on the server.
                List<int> lstId = ProjectDetail.ListProjectelevation.Select(d => d.Id).Except(projectElevations.Select(d => d.Id)).ToList();
                foreach (int id in lstId)
                {
                    ProjectElevation f = ProjectDetail.ListProjectelevation.Where(d => d.Id == id).FirstOrDefault();
                    ProjectDetail.ListProjectelevation.Remove(f);
                    Authen.ServerArgs.DeleteElevation(f);
                }
            }
            /// <summary>
            /// Removing the tag and then reconciling deletes every server record of that group. An
            /// unknown tag changes nothing and still returns true.
            /// </summary>
            internal bool DeleteGroup(FloorElvs ge)
            {
                try
                {
                    if (DicGroupElvs.ContainsKey(ge.Tag))
                    {
                        DicGroupElvs.Remove(ge.Tag);
                        UpdateProjectListElevation();
                    }
                    return true;
                }
                catch
                {
                    return false;
                }

            }
        }
        /// <summary>
        /// Opposite directions are negatives of each other, so negating a value turns Front into
        /// Back and Left into Right.
        /// </summary>
        internal enum DirectionMode
        {
            Front = 1,
            Back = -1,
            Left = 2,
            Right = -2,
        }

        /// <summary>
        /// The four named members are aliases sharing the values of L2, R2, L3 and R3, so they
        /// cannot be told apart at runtime.
        /// </summary>
        internal enum DP
        {
            U1, U2, U3, D1, D2, D3,
            R1, R2, R3, L1, L2, L3,
            ElvLeft = L2, ElvRight = R2,
            DimElvLeft = L3, DimElvRight = R3,
        }

        internal enum CvSubject
        {
            Arch,
            Stru,
            Hvac,
        }
        internal enum RepeatMode
        {
            All,
            First,
            Last,
            FirstRepeat,
            LastRepeat,
        }


        internal enum WallMaterial
        {
            ConcreteWall,
            BrickWall,
        }
    }
}
