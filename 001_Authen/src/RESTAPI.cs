/*
 * Maps the JSON of a REST service onto plain C# classes and holds a little client-side login and
 * lookup state. Most classes carry JsonPathConverter, which builds the object, then reads each
 * writable property from the key named in its JsonProperty attribute and skips keys that are
 * absent or null. Nested values pass back through the same serializer, so a nested type that has
 * the converter goes through it again, and one that lacks it gets default Json.NET handling.
 * Writing never goes through the converter, so outgoing requests use the default serializer with
 * the same JsonProperty names. UserLoginInfo and SaveInfo are not read from JSON by this
 * converter; they hold values that other code assigns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Authen
{
    namespace RESTAPI
    {
        /// <summary>
        /// Each key holds a path string, one per service area, so callers can look up a path by
        /// property. The "/" in these keys is not a dot, so the converter treats each one as a
        /// single key on the top-level object, not as a walk into a nested "config" or "gateway"
        /// object.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class ApiRoot
        {
            [JsonProperty("config/design-stages")]
            public string StagePath { get; set; }

            [JsonProperty("config/subjects")]
            public string SubjectPath { get; set; }

            [JsonProperty("config/design-roles")]
            public string RolePath { get; set; }

            [JsonProperty("users")]
            public string UserPath { get; set; }

            [JsonProperty("projects")]
            public string ProjectPath { get; set; }

            [JsonProperty("projectelevations")]
            public string ProjectelevationPath { get; set; }

            [JsonProperty("projectresultfiles")]
            public string ProjectresultfilePath { get; set; }

            /// <summary>
            /// Unlike its neighbours, this property name has no Path suffix, but it is read the
            /// same way: it is filled from the key that contains the slash.
            /// </summary>
            [JsonProperty("gateway/doors")]
            public string Gatewaydoors { get; set; }

            [JsonProperty("gateway/comboes")]
            public string ComboePath { get; set; }

            [JsonProperty("gateway/functions")]
            public string FunctionPath { get; set; }

            [JsonProperty("gateway/rooms")]
            public string RoomPath { get; set; }

            [JsonProperty("gateway/series")]
            public string SeriePath { get; set; }

            [JsonProperty("gateway/gateways")]
            public string GatewayPath { get; set; }

            [JsonProperty("gateway/handles")]
            public string HandlePath { get; set; }

            [JsonProperty("shared/programs")]
            public string ProgramsPath { get; set; }

            [JsonProperty("shared/data")]
            public string DataPath { get; set; }

            /// <summary>
            /// The v2 keys sit beside the older ones, so RoomPath and RoomV2Path can both be filled
            /// from one response, from "gateway/rooms" and "gateway/v2/rooms".
            /// </summary>
            [JsonProperty("gateway/v2/parameters")]
            public string ParametersPath { get; set; }

            [JsonProperty("gateway/v2/parameterdetails")]
            public string ParameterDetailsPath { get; set; }

            [JsonProperty("gateway/v2/roomstyles")]
            public string RoomStylePath { get; set; }

            [JsonProperty("gateway/v2/rooms")]
            public string RoomV2Path { get; set; }

            [JsonProperty("gateway/v2/roomfiles")]
            public string RoomFilesPath { get; set; }

            [JsonProperty("shared/system/get_env_info")]
            public string EnvInfoPath { get; set; }

            [JsonProperty("gateway/v2/entities")]
            public string EntityPath { get; set; }

            [JsonProperty("gateway/v2/entityparameters")]
            public string EntityParameterPath { get; set; }

            [JsonProperty("gateway/v2/entityparameterdetails")]
            public string EntityParameterDetailPath { get; set; }

            [JsonProperty("gateway/v2/entitystyles")]
            public string EntityStylePath { get; set; }

            [JsonProperty("gateway/v2/entitydirections")]
            public string EntityDirectionPath { get; set; }

            [JsonProperty("gateway/v2/entitydoors")]
            public string EntityDoorPath { get; set; }

            [JsonProperty("gateway/v2/entityobject")]
            public string EntityObjectPath { get; set; }

            /// <summary>
            /// The key "gateway/gatewaysolutions" is a separate key from "gateway/gateways", so
            /// each of the two properties takes only its own value.
            /// </summary>
            [JsonProperty("gateway/gatewaysolutions")]
            public string GatewaySolutionsPath { get; set; }

            /// <summary>
            /// Stays null when the response has no "gateway/gateways2" key, because the converter
            /// leaves unmatched properties at their defaults.
            /// </summary>
            [JsonProperty("gateway/gateways2")]
            public string Gateway2Path { get; set; }


        }


        /// <summary>
        /// Company record. The converter fills it, so a missing key leaves a string null, the bool
        /// false and the collections null.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class Company
        {
            [JsonProperty("pk")]
            public string CompanyPk { get; set; }

            [JsonProperty("title")]
            public string Title { get; set; }

            /// <summary>
            /// A missing or null "is_expired" leaves this false, so it does not tell an unexpired
            /// company apart from a response that lacks the key.
            /// </summary>
            [JsonProperty("is_expired")]
            public Boolean Is_expired { get; set; }

            /// <summary>
            /// Declared as an interface, so Json.NET creates a List&lt;string&gt; for it; the order
            /// of the JSON array is kept.
            /// </summary>
            [JsonProperty("tools")]
            public IList<string> Tools { get; set; }

            [JsonProperty("province")]
            public string Province { get; set; }

            [JsonProperty("city")]
            public string City { get; set; }

            [JsonProperty("county")]
            public string County { get; set; }

            [JsonProperty("gateway_series")]
            public string Gateway_series { get; set; }

            /// <summary>
            /// A JSON array of strings becomes a fixed-length array; an empty JSON array gives a
            /// zero-length array, not null.
            /// </summary>
            [JsonProperty("mark")]
            public string[] Mark { get; set; }



        }


        /// <summary>
        /// Profile of the signed-in user. Here the company is only a string, not a nested Company
        /// object, and the list properties are filled only when their keys are present and not
        /// null.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class UserProfile
        {
            /// <summary>
            /// User has no converter attribute, so the object under "user" gets default Json.NET
            /// handling: its properties match JSON keys by name, ignoring case, so "user_name"
            /// fills User_name.
            /// </summary>
            [JsonProperty("user")]
            public User UserBase { get; set; }

            /// <summary>
            /// Only the string value under "company" is read here; a JSON object under that key
            /// could not be converted to a string.
            /// </summary>
            [JsonProperty("company")]
            public string Company { get; set; }

            /// <summary>
            /// These lists keep the JSON order; a missing key leaves the property null, so callers
            /// must check before counting.
            /// </summary>
            [JsonProperty("manager_verified")]
            public IList<string> Manager_verified { get; set; }

            [JsonProperty("subject")]
            public IList<string> Subject { get; set; }

            [JsonProperty("design_role")]
            public IList<string> Design_role { get; set; }
            [JsonProperty("register_engineer")]
            public IList<string> Register_engineer { get; set; }

            /// <summary>
            /// Nested user record with no JsonProperty attributes; the keys it accepts come from
            /// its property names.
            /// </summary>
            public class User{
                /// <summary>
                /// A JSON number outside the Int32 range cannot be stored in Pk or User_id, and the
                /// conversion throws.
                /// </summary>
                public Int32 Pk { get;set;}
                public Int32 User_id { get; set; }

                public string User_name { get; set; }

                public string Email { get; set; }

                public Boolean Is_active { get; set; }

                public Boolean Is_company_expired { get; set; }
               

            }
        }

        /// <summary>
        /// Short project record. Url is kept as text and never parsed here.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class Project
        {

            [JsonProperty("id")]
            public int Id { get; set; }

            [JsonProperty("slug")]
            public string Slug { get; set; }

            [JsonProperty("title")]
            public string Title { get; set; }

            [JsonProperty("url")]
            public string Url { get; set; }
        }

        /// <summary>
        /// Full project record. Nested objects and lists are converted one by one through the same
        /// serializer, so Address, the gateways and the elevations each go through
        /// JsonPathConverter again.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class ProjectDetail
        {
            [JsonProperty("slug")]
            public string Slug { get; set; }

            [JsonProperty("title")]
            public string Title { get; set; }

            [JsonProperty("client")]
            public string Client { get; set; }

            [JsonProperty("partner")]
            public string Partner { get; set; }

            [JsonProperty("defense_area")]
            public string Defense_area { get; set; }

            [JsonProperty("area")]
            public string Area { get; set; }

            [JsonProperty("approval_doc")]
            public string Approval_doc { get; set; }

            [JsonProperty("is_filed")]
            public Boolean Is_filed { get; set; }

            /// <summary>
            /// Each inner list is typed as object, so Json.NET keeps JSON numbers as long or
            /// double, strings as string, and nested objects or arrays as JObject or JArray.
            /// Callers must cast each element themselves.
            /// </summary>
            [JsonProperty("stage_set")]
            public IList<List<object>> ListStage { get; set; }

            [JsonProperty("subject_list")]
            public IList<string> ListSubject { get; set; }

            [JsonProperty("role_list")]
            public IList<string> ListRole { get; set; }

            /// <summary>
            /// Each element is a Gateway, so the camelCase keys of that class apply inside this
            /// list.
            /// </summary>
            [JsonProperty("gateway_list")]
            public IList<RESTAPI.Gateway> Gateway_list { get; set; }

            /// <summary>
            /// Staff_list has no attributes, so each entry matches keys such as "does_sign" to
            /// Does_sign by name, ignoring case.
            /// </summary>
            [JsonProperty("staff_list")]
            public IList<Staff_list> ListStaff { get; set; }

            /// <summary>
            /// Filled only when "address" is a non-null value; a JSON null leaves Address null, and
            /// so Address.Province cannot be reached.
            /// </summary>
            [JsonProperty("address")]
            public Address Address { get; set; }

            /// <summary>
            /// Creating each ProjectElevation runs its field initializer, so every element also
            /// copies Cmds.root.ProjectelevationPath at that moment.
            /// </summary>
            [JsonProperty("projectelevation_list")]
            public IList<ProjectElevation> ListProjectelevation { get; set; }

            /// <summary>
            /// Typed as object, so the raw JSON value under "projectelevation_set" is kept as a
            /// JToken, or as a plain value if it is a primitive, and is never mapped onto
            /// ProjectElevation.
            /// </summary>
            [JsonProperty("projectelevation_set")]
            public object SetProjectelevation { get; set; }


            /// <summary>
            /// One row of a project's staff assignment. Every member is a string or a bool, so
            /// missing keys give null or false.
            /// </summary>
            public class Staff_list
            {
                public string Mission { get; set; }
                public string Stage { get; set; }
                public string Subject { get; set; }
                public string Role { get; set; }
                public string Staff { get; set; }
                public Boolean Does_sign { get; set; }
                public Boolean Is_current { get; set; }
            }

        }

        /// <summary>
        /// Each part of the address is a Dict; the converter runs again for each of the three
        /// objects.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class Address
        {
            [JsonProperty("province")]
            public Dict Province { get; set; }

            [JsonProperty("city")]
            public Dict City { get; set; }

            [JsonProperty("county")]
            public Dict County { get; set; }
        }

        /// <summary>
        /// Small id, code and name record, shared by the three address levels. A missing "id"
        /// leaves Id at 0.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class Dict
        {
            [JsonProperty("id")]
            public int Id { get; set; }

            [JsonProperty("code")]
            public string Code { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }


        }
        /// <summary>
        /// Elevation of one floor of a project. Project holds only the project's numeric id, not a
        /// nested Project object.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class ProjectElevation
        {
            [JsonProperty("id")]
            public int Id { get; set; }

            /// <summary>
            /// A missing or null date leaves DateTime.MinValue here, because the type is not
            /// nullable; callers cannot tell that value apart from a real date.
            /// </summary>
            [JsonProperty("date_created")]
            public DateTime Date_created { get; set; }

            [JsonProperty("date_updated")]
            public DateTime Date_updated { get; set; }

            [JsonProperty("tag")]
            public string Tag { get; set; }

            [JsonProperty("floor_no")]
            public int Floor_No { get; set; }

            /// <summary>
            /// Decimal keeps the decimal digits of the JSON number, so a value such as 3.15 stays
            /// exactly 3.15 rather than becoming a binary double.
            /// </summary>
            [JsonProperty("arch_elv")]
            public decimal  Arch_Elv { get; set; }

            [JsonProperty("stru_elv")]
            public decimal Stru_Elv { get; set; }

            /// <summary>
            /// Unsigned, so a negative "plate_thick" such as -120 cannot be converted, and the
            /// whole object fails to load.
            /// </summary>
            [JsonProperty("plate_thick")]
            public uint Plate_Thick { get; set; }

            [JsonProperty("project")]
            public int Project { get; set; }

            /// <summary>
            /// A public field, not a property, so the converter never sets it; it keeps the value
            /// of Cmds.root.ProjectelevationPath read when the instance was constructed, whatever
            /// the JSON holds.
            /// </summary>
            public string Path = Cmds.root.ProjectelevationPath;
        }

        /// <summary>
        /// One page of a list response: Count is the total the service reports, and Next and
        /// Previous stay as raw strings, null when the JSON has null.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class Projectresultfiles
        {
            [JsonProperty("count")]
            public Int32 Count { get; set; }

            [JsonProperty("next")]
            public string Next { get; set; }

            [JsonProperty("previous")]
            public string Previous { get; set; }
            /// <summary>
            /// PdfFile has no converter attribute, so each entry uses default Json.NET handling,
            /// which still honours its JsonProperty names.
            /// </summary>
            [JsonProperty("results")]
            public List<PdfFile> Results { get; set; }
        }
        /// <summary>
        /// Uploaded file record. Uploader, Stage and Subject are numeric ids, not nested objects.
        /// </summary>
        public class PdfFile
        {

            [JsonProperty("uuid")]
            public string Uuid { get; set; }

            [JsonProperty("date_uploaded")]
            public DateTime Date_uploaded { get; set; }

            [JsonProperty("file")]
            public string File { get; set; }

            [JsonProperty("no")]
            public string No { get; set; }

            [JsonProperty("title")]
            public string Title { get; set; }

            [JsonProperty("uploader")]
            public int Uploader { get; set; }

            [JsonProperty("stage")]
            public int Stage { get; set; }

            [JsonProperty("subject")]
            public int Subject { get; set; }
        }


        /// <summary>
        /// Short door record from the gateway door list; Url is kept as text.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class RFDoor
        {
            [JsonProperty("model")]
            public string Model { get; set; }

            [JsonProperty("code")]
            public string Code { get; set; }

            [JsonProperty("number")]
            public string Number { get; set; }

            [JsonProperty("threshold")]
            public string Threshold { get; set; }

            [JsonProperty("material")]
            public string Material { get; set; }

            [JsonProperty("genre")]
            public string Genre { get; set; }

            /// <summary>
            /// Grade must be a JSON integer; a missing key leaves it 0.
            /// </summary>
            [JsonProperty("grade")]
            public int Grade { get; set; }

            [JsonProperty("url")]
            public string Url { get; set; }

        }

        /// <summary>
        /// Full door record. All sizes are ints, so a missing key reads as 0, which looks the same
        /// as a real zero.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class RFDoorDetail
        {
            [JsonProperty("id")]
            public int Id { get; set; }

            [JsonProperty("model")]
            public string Model { get; set; }

            [JsonProperty("code")]
            public string Code { get; set; }

            [JsonProperty("number")]
            public string Number { get; set; }

            [JsonProperty("threshold")]
            public string Threshold { get; set; }

            [JsonProperty("material")]
            public string Material { get; set; }

            [JsonProperty("genre")]
            public string Genre { get; set; }

            [JsonProperty("grade")]
            public int Grade { get; set; }

            /// <summary>
            /// Creator is a string here, while several other classes store the creator or uploader
            /// as an int id.
            /// </summary>
            [JsonProperty("creator")]
            public string Creator { get; set; }

            [JsonProperty("date_created")]
            public DateTime Date_created { get; set; }

            [JsonProperty("date_updated")]
            public DateTime Date_updated { get; set; }

            /// <summary>
            /// A missing "is_custom" reads as false.
            /// </summary>
            [JsonProperty("is_custom")]
            public Boolean Is_custom { get; set; }

            [JsonProperty("width")]
            public int Width { get; set; }

            [JsonProperty("height")]
            public int Height { get; set; }

            [JsonProperty("height_war")]
            public int Height_War { get; set; }

            [JsonProperty("height_non_war")]
            public int Height_Non_War { get; set; }

            [JsonProperty("width_before")]
            public int Width_Before { get; set; }

            [JsonProperty("height_before")]
            public int Height_Before { get; set; }

            [JsonProperty("length_before")]
            public int Length_Before { get; set; }

            [JsonProperty("side_lock")]
            public int Side_Lock { get; set; }

            [JsonProperty("side_hinge")]
            public int Side_Hinge { get; set; }

            [JsonProperty("side")]
            public int Side { get; set; }

            [JsonProperty("threshold_height")]
            public int Threshold_Height { get; set; }

            [JsonProperty("threshold_height_war")]
            public int Threshold_Height_War { get; set; }

            [JsonProperty("upper_wall")]
            public int Upper_Wall { get; set; }

            [JsonProperty("ring_diameter")]
            public int Ring_Diameter { get; set; }

            [JsonProperty("ring_number")]
            public int Ring_Number { get; set; }

            [JsonProperty("ring_distance")]
            public int Ring_Distance { get; set; }

            [JsonProperty("page_in_code")]
            public int Page_In_Code { get; set; }

            [JsonProperty("volume")]
            public int Volume { get; set; }

            [JsonProperty("wall_thickness")]
            public int Wall_Thickness { get; set; }

            [JsonProperty("inwall_depth")]
            public int Inwall_Depth { get; set; }


        }

        /// <summary>
        /// Design stage record; Rank and Pk default to 0 when absent.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class DesignStage
        {
            [JsonProperty("rank")]
            public int Rank { get; set; }

            [JsonProperty("pk")]
            public int Pk { get; set; }

            [JsonProperty("stage_name")]
            public string Stage_name { get; set; }

            [JsonProperty("frame_name")]
            public string Frame_name { get; set; }

            [JsonProperty("stage_alias")]
            public string Stage_alias { get; set; }
        }

        /// <summary>
        /// Subject record, keyed by Pk.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class Subject
        {
            [JsonProperty("pk")]
            public int Pk { get; set; }

            [JsonProperty("subject_name")]
            public string Subject_name { get; set; }

            [JsonProperty("subject_alias")]
            public string Subject_alias { get; set; }


        }

        /// <summary>
        /// Role record. It has no pk, so only Rank and Role_name identify it.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class Role
        {
            [JsonProperty("rank")]
            public int Rank { get; set; }

            [JsonProperty("role_name")]
            public string Role_name { get; set; }
        }

        /// <summary>
        /// Combo code and name pair; both stay null when their keys are absent.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class Comboe
        {
            [JsonProperty("combo_code")]
            public string Combo_code { get; set; }

            [JsonProperty("combo_name")]
            public string Combo_name { get; set; }
        }

        /// <summary>
        /// Function code and name pair.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class Function
        {
            [JsonProperty("func_code")]
            public string Func_code { get; set; }

            [JsonProperty("func_name")]
            public string Func_name { get; set; }
        }

        /// <summary>
        /// Room code and name pair.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class Room
        {
            [JsonProperty("room_code")]
            public string Room_code { get; set; }

            [JsonProperty("room_name")]
            public string Room_name { get; set; }
        }

        /// <summary>
        /// Series code and description pair.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class Serie
        {
            [JsonProperty("series_code")]
            public string Series_code { get; set; }

            [JsonProperty("description")]
            public string Description { get; set; }
        }

        /// <summary>
        /// Gateway record. Its keys are camelCase, unlike the snake_case keys of most other
        /// classes, so a key spelled "elev_soil" would not match.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class Gateway
        {
            [JsonProperty("id")]
            public int Id { get; set; }

            /// <summary>
            /// The JSON key is "creatorId" but the property is Creator; the converter reads only
            /// the attribute name.
            /// </summary>
            [JsonProperty("creatorId")]
            public int Creator { get; set; }

            [JsonProperty("dateCreated")]
            public DateTime Date_created { get; set; }

            [JsonProperty("dateUpdated")]
            public DateTime Date_updated { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("blockName")]
            public string Block_name { get; set; }

            [JsonProperty("unit")]
            public string Unit { get; set; }

            [JsonProperty("plan")]
            public string Plan { get; set; }

            /// <summary>
            /// The elevation and thickness values are doubles; any that are absent stay 0.0.
            /// </summary>
            [JsonProperty("elevSoil")]
            public double Elev_soil { get; set; }

            [JsonProperty("elevTop")]
            public double Elev_top { get; set; }

            [JsonProperty("elevBottom")]
            public double Elev_bottom { get; set; }

            [JsonProperty("thickTop")]
            public double Thick_top { get; set; }

            [JsonProperty("thickSurface")]
            public double Thick_surface { get; set; }

            [JsonProperty("thickBottom")]
            public double Thick_bottom { get; set; }

            [JsonProperty("insertX")]
            public double Insert_x { get; set; }

            [JsonProperty("insertY")]
            public double Insert_y { get; set; }

            [JsonProperty("angle")]
            public double Angle { get; set; }

            [JsonProperty("length")]
            public double Length { get; set; }

            [JsonProperty("width")]
            public double Width { get; set; }

            [JsonProperty("scaleX")]
            public double Scale_x { get; set; }

            [JsonProperty("scaleY")]
            public double Scale_y { get; set; }

            [JsonProperty("scaleZ")]
            public double Scale_z { get; set; }

            [JsonProperty("minX")]
            public double Min_x { get; set; }

            [JsonProperty("minY")]
            public double Min_y { get; set; }

            [JsonProperty("maxX")]
            public double Max_x { get; set; }

            [JsonProperty("maxY")]
            public double Max_y { get; set; }

            [JsonProperty("projectId")]
            public int Project { get; set; }

            [JsonProperty("assignmentId")]
            public int Assignment { get; set; }

            /// <summary>
            /// Nullable, so a missing or null "solutionId" stays null rather than 0, which keeps
            /// "no solution" apart from id 0.
            /// </summary>
            [JsonProperty("solutionId")]
            public int? Solution { get; set; }

            [JsonProperty("type")]
            public int Type { get; set; }

            /// <summary>
            /// The ten length and width pairs are separate properties, not a list; each absent pair
            /// stays 0.0.
            /// </summary>
            [JsonProperty("length1")]
            public double Length1 { get; set; }

            [JsonProperty("width1")]
            public double Width1 { get; set; }

            [JsonProperty("length2")]
            public double Length2 { get; set; }

            [JsonProperty("width2")]
            public double Width2 { get; set; }

            [JsonProperty("length3")]
            public double Length3 { get; set; }

            [JsonProperty("width3")]
            public double Width3 { get; set; }

            [JsonProperty("length4")]
            public double Length4 { get; set; }

            [JsonProperty("width4")]
            public double Width4 { get; set; }

            [JsonProperty("length5")]
            public double Length5 { get; set; }

            [JsonProperty("width5")]
            public double Width5 { get; set; }

            [JsonProperty("length6")]
            public double Length6 { get; set; }

            [JsonProperty("width6")]
            public double Width6 { get; set; }

            [JsonProperty("length7")]
            public double Length7 { get; set; }

            [JsonProperty("width7")]
            public double Width7 { get; set; }

            [JsonProperty("length8")]
            public double Length8 { get; set; }

            [JsonProperty("width8")]
            public double Width8 { get; set; }

            [JsonProperty("length9")]
            public double Length9 { get; set; }

            [JsonProperty("width9")]
            public double Width9 { get; set; }

            [JsonProperty("length10")]
            public double Length10 { get; set; }

            [JsonProperty("width10")]
            public double Width10 { get; set; }
        }

        /// <summary>
        /// Shared program download record; Version and Comment stay as free text.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class Program
        {

            [JsonProperty("uuid")]
            public string Uuid { get; set; }

            [JsonProperty("uploader")]
            public int Uploader { get; set; }

            [JsonProperty("date_uploaded")]
            public DateTime Date_uploaded { get; set; }

            [JsonProperty("file")]
            public string File { get; set; }

            [JsonProperty("title")]
            public string Title { get; set; }

            [JsonProperty("version")]
            public string Version { get; set; }

            [JsonProperty("comment")]
            public string Comment { get; set; }

            /// <summary>
            /// A missing "can_download" reads as false.
            /// </summary>
            [JsonProperty("can_download")]
            public Boolean Can_download { get; set; }
        }

        /// <summary>
        /// File data record. Type, SubType, Owner and DateUploaded are nullable, so an absent value
        /// stays null instead of 0 or DateTime.MinValue.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class FileData
        {

            [JsonProperty("uuid")]
            public string Uuid { get; set; }

            [JsonProperty("title")]
            public string Title { get; set; }

            [JsonProperty("tool")]
            public string Tool { get; set; }

            [JsonProperty("comment")]
            public string Comment { get; set; }

            [JsonProperty("type")]
            public int? Type { get; set; }

            [JsonProperty("sub_type")]
            public int? SubType { get; set; }

            /// <summary>
            /// Uploader is a string here, while Program, PdfFile, RoomStyle and EntityStyle store
            /// it as an int.
            /// </summary>
            [JsonProperty("uploader")]
            public string Uploader { get; set; }

            [JsonProperty("date_uploaded")]
            public DateTime? DateUploaded { get; set; }

            [JsonProperty("owner")]
            public int? Owner { get; set; }
        }

        /// <summary>
        /// Login state kept in memory. It has no converter attribute and is not read from JSON
        /// here; callers set its members.
        /// </summary>
        public class UserLoginInfo
        {
            /// <summary>
            /// Both flags start false and change only through their setters.
            /// </summary>
            private bool _Logged;

            private bool _WorkLogged;

            /// <summary>
            /// Starts null; it stays null until a caller assigns a profile.
            /// </summary>
            private RESTAPI.UserProfile _UserProfile;

            private RESTAPI.LoginUserResponse _LoginInfoDetails;
            public bool Logged {
                get { return _Logged; }
                set { _Logged = value; } 
            }
            public RESTAPI.UserProfile UserProfile
            {
                get { return _UserProfile; }
                set { _UserProfile = value; }
            }
            public bool WorkLogged
            {
                get { return _WorkLogged; }
                set { _WorkLogged = value; }
            }

            public LoginUserResponse LoginInfoDetails
            {
                get { return _LoginInfoDetails; }
                set { _LoginInfoDetails = value; }
            }

            /// <summary>
            /// Creates an empty LoginUserResponse so that LoginInfoDetails is never null before
            /// login; its Token starts null and UserId 0.
            /// </summary>
            public UserLoginInfo()
            {
                _LoginInfoDetails = new LoginUserResponse();
            }

        }

        /// <summary>
        /// Cached lookup lists. None is set at construction, so each stays null until assigned.
        /// </summary>
        public class SaveInfo
        {
            public List<RESTAPI.Subject> ListDataSubjects { get; set; }//专业

            public List<RESTAPI.DesignStage> ListDataStages { get; set; }//设计阶段

            /// <summary>
            /// The combo, function and series lists are set the same way as the others and have the
            /// same null start.
            /// </summary>
            public List<RESTAPI.Comboe> ListDataComboes { get; set; }

            public List<RESTAPI.Function> ListDataFunctions { get; set; }

            public List<RESTAPI.Room> ListDataRooms { get; set; }//房间名称

            public List<RESTAPI.Serie> ListDataSeries { get; set; }

           
        
        }

        /// <summary>
        /// Reader for the classes that carry [JsonConverter(typeof(JsonPathConverter))]. It looks
        /// up each property by its JsonProperty name with JObject.SelectToken, so a dotted name
        /// would reach into nested objects.
        /// </summary>
        public class JsonPathConverter : JsonConverter
        {
            /// <summary>
            /// Loads the whole current JSON object, creates the target with its public
            /// parameterless constructor, then copies matching values property by property.
            /// Constructor defaults, such as those of AnonymousLoginRequest, survive for keys the
            /// JSON lacks. A JSON array at this spot fails in JObject.Load.
            /// </summary>
            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                // Load JObject from stream
                JObject jObject = JObject.Load(reader);
                // Create target object based on JObject
                var target = Activator.CreateInstance(objectType);
                // Only public properties with both a getter and a setter are visited, so fields
                // such as ProjectElevation.Path and read-only properties are never set.
                foreach (var prop in objectType.GetProperties().Where(p => p.CanRead && p.CanWrite))
                {
                    // Check nested Properties
                    JsonPropertyAttribute att = prop.GetCustomAttributes(true).OfType<JsonPropertyAttribute>().FirstOrDefault();
                    // The attribute name wins; without one, the C# property name is the key. For
                    // example, TmpFileName has only JsonIgnore, which is not read here, so a key
                    // spelled "TmpFileName" would still fill it.
                    string nested = att != null ? att.PropertyName : prop.Name;
                    // JObject key lookup in SelectToken is case-sensitive, so "Title" would not
                    // match "title"; a path that finds nothing returns null instead of throwing.
                    JToken jToken = jObject.SelectToken(nested);
                    // Absent keys and JSON nulls are both skipped, so the property keeps its
                    // default; a non-nullable int therefore reads 0 for either case.
                    if (jToken != null && jToken.Type != JTokenType.Null)
                    {
                        // Create nested object
                        object nestedType = jToken.ToObject(prop.PropertyType, serializer);
                        // The value comes from converting through the outer serializer, so nested
                        // types with this attribute go through ReadJson again, and a type mismatch
                        // such as text in an int property throws here.
                        prop.SetValue(target, nestedType, null);
                    }
                }
                // Keys in the JSON that no property names are ignored.
                return target;
            }

            /// <summary>
            /// Returning false means the converter is never picked from a serializer's converter
            /// list; it runs only where a class names it in its JsonConverter attribute, which
            /// Json.NET applies without asking CanConvert.
            /// </summary>
            public override bool CanConvert(Type objectType)
            {
                return false;
            }

            /// <summary>
            /// With false here, Json.NET writes these classes with its default serializer, which
            /// still uses the JsonProperty names.
            /// </summary>
            public override bool CanWrite
            {
                get { return false; }
            }

            /// <summary>
            /// Reached only if something calls it directly, since CanWrite is false.
            /// </summary>
            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Login body; written by the default serializer as "username" and "password".
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class LoginUserRequest
        {
            [JsonProperty("username")]
            public string UserName { get; set; }

            [JsonProperty("password")]
            public string Password { get; set; }
        }

        /// <summary>
        /// Token request body for a client-credentials grant.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class AnonymousLoginRequest
        {
            [JsonProperty("grant_type")]
            public string GrantType { get; set; }

            [JsonProperty("scope")]
            public string Scope { get; set; }

            /// <summary>
            /// Fills the two fixed values, so a new instance written out gives grant_type
            /// "client_credentials" and scope "gateway" without further setup.
            /// </summary>
            public AnonymousLoginRequest()
            {
                this.GrantType = "client_credentials";
                this.Scope = "gateway";
            }
        }

        /// <summary>
        /// Reply to a user login. A missing "user_id" leaves UserId at 0.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class LoginUserResponse
        {
            [JsonProperty("token")]
            public string Token { get; set; }

            [JsonProperty("user_id")]
            public int UserId { get; set; }

            [JsonProperty("email")]
            public string Email { get; set; }
        }

        /// <summary>
        /// Reply to the token request. On a reply that carries only "error", Token and TokenType
        /// stay null and ExpiresIn stays 0, so callers can check ErrorMsg or Token.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class AnonymousLoginResponse
        {
            [JsonProperty("access_token")]
            public string Token { get; set; }

            /// <summary>
            /// ExpiresIn is taken as a JSON integer; the unit is whatever the service sends.
            /// </summary>
            [JsonProperty("expires_in")]
            public int ExpiresIn { get; set; }

            [JsonProperty("token_type")]
            public string TokenType { get; set; }

            [JsonProperty("scope")]
            public string Scope { get; set; }

            /// <summary>
            /// Read from the same reply as the token, so one class serves both the success and the
            /// error shape.
            /// </summary>
            [JsonProperty("error")]
            public string ErrorMsg { get; set; }
        }

        /// <summary>
        /// Error reply to a user login; each message under "non_field_errors" becomes one list
        /// entry, and the list stays null when the key is absent.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class LoginUserErrorResponse
        {
            [JsonProperty("non_field_errors")]
            public List<string> Errors { get; set; }
        }

        /// <summary>
        /// Environment info: two strings that stay null when absent.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class EnvInfo
        {
            [JsonProperty("env")]
            public string Env { get; set; }

            [JsonProperty("sub_env")]
            public string SubEnv { get; set; }
        }

        /// <summary>
        /// Parameter record. Type is text here, and Rank is nullable so a missing rank stays null.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class Parameter
        {
            [JsonProperty("id")]
            public int Id { get; set; }

            [JsonProperty("date_created")]
            public DateTime Date_created { get; set; }

            [JsonProperty("date_updated")]
            public DateTime Date_updated { get; set; }

            [JsonProperty("is_deleted")]
            public Boolean Is_deleted { get; set; }

            /// <summary>
            /// Rank is int? here but short? in ParameterDetail and most v2 classes, so their ranges
            /// differ.
            /// </summary>
            [JsonProperty("rank")]
            public int? Rank { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("code")]
            public string Code { get; set; }

            [JsonProperty("type")]
            public string Type { get; set; }
        }

        /// <summary>
        /// Detail value of a parameter; Parent is the owning parameter's id.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class ParameterDetail
        {
            [JsonProperty("id")]
            public int Id { get; set; }

            [JsonProperty("date_created")]
            public DateTime Date_created { get; set; }

            [JsonProperty("date_updated")]
            public DateTime Date_updated { get; set; }

            [JsonProperty("is_deleted")]
            public Boolean Is_deleted { get; set; }

            /// <summary>
            /// short? holds only -32768 to 32767; a rank such as 40000 fails to convert and the
            /// object fails to load.
            /// </summary>
            [JsonProperty("rank")]
            public short? Rank { get; set; }

            [JsonProperty("code")]
            public string Code { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("extra")]
            public string Extra { get; set; }

            /// <summary>
            /// Not nullable, so a missing or null "parent" reads as 0.
            /// </summary>
            [JsonProperty("parent")]
            public int Parent { get; set; }

            /// <summary>
            /// A JSON array of integers becomes an int array; an empty array gives a zero-length
            /// array.
            /// </summary>
            [JsonProperty("tags")]
            public int[] Tags { get; set; }
        }

        /// <summary>
        /// Room style record with an uploaded file.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class RoomStyle
        {
            [JsonProperty("id")]
            public int Id { get; set; }

            [JsonProperty("date_created")]
            public DateTime Date_created { get; set; }

            [JsonProperty("date_updated")]
            public DateTime Date_updated { get; set; }

            [JsonProperty("date_uploaded")]
            public DateTime Date_uploaded { get; set; }

            [JsonProperty("is_deleted")]
            public Boolean Is_deleted { get; set; }

            [JsonProperty("rank")]
            public short? Rank { get; set; }

            [JsonProperty("code")]
            public string Code { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            /// <summary>
            /// File stays a string as sent.
            /// </summary>
            [JsonProperty("file")]
            public string File { get; set; }

            [JsonProperty("room")]
            public int Room { get; set; }

            [JsonProperty("uploader")]
            public int Uploader { get; set; }

            /// <summary>
            /// JsonIgnore keeps this out of written JSON. When read, the converter checks only
            /// JsonProperty, so it looks for a key named "TmpFileName"; if none is present, the
            /// property stays null.
            /// </summary>
            [JsonIgnore]
            public string TmpFileName { get; set; }
        }

        /// <summary>
        /// v2 room record. Series and Type are ints, so absent keys read as 0.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class RoomV2
        {
            [JsonProperty("id")]
            public int Id { get; set; }

            [JsonProperty("date_created")]
            public DateTime Date_created { get; set; }

            [JsonProperty("date_updated")]
            public DateTime Date_updated { get; set; }

            [JsonProperty("is_deleted")]
            public Boolean Is_deleted { get; set; }

            [JsonProperty("rank")]
            public short? Rank { get; set; }

            [JsonProperty("code")]
            public string Code { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("series")]
            public int Series { get; set; }

            [JsonProperty("type")]
            public int Type { get; set; }

            /// <summary>
            /// Parameter ids as a list of ints; the list stays null when "params" is missing and is
            /// empty for an empty array.
            /// </summary>
            [JsonProperty("params")]
            public List<int> Params { get; set; }

            /// <summary>
            /// Detail ids, read the same way as Params.
            /// </summary>
            [JsonProperty("details")]
            public List<int> Details { get; set; }
        }

        /// <summary>
        /// Room file record. Unlike most records here, its Id is a string and its dates are
        /// nullable.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class RoomFile
        {
            /// <summary>
            /// A numeric "id" in the JSON converts to its text form, so 42 becomes "42".
            /// </summary>
            [JsonProperty("id")]
            public string Id { get; set; }

            [JsonProperty("date_created")]
            public DateTime? Date_created { get; set; }

            [JsonProperty("date_updated")]
            public DateTime? Date_updated { get; set; }

            [JsonProperty("is_deleted")]
            public Boolean Is_deleted { get; set; }

            [JsonProperty("block_name")]
            public string Block_Name { get; set; }

            [JsonProperty("level")]
            public int Level { get; set; }

            [JsonProperty("attr")]
            public string Attr { get; set; }

            [JsonProperty("date_uploaded")]
            public DateTime? Date_uploaded { get; set; }

            [JsonProperty("room")]
            public int Room { get; set; }

            [JsonProperty("style")]
            public int Style { get; set; }

            /// <summary>
            /// The ten params are separate nullable ints; an absent one stays null rather than 0.
            /// </summary>
            [JsonProperty("param1")]
            public int? Param1 { get; set; }

            [JsonProperty("param2")]
            public int? Param2 { get; set; }

            [JsonProperty("param3")]
            public int? Param3 { get; set; }

            [JsonProperty("param4")]
            public int? Param4 { get; set; }

            [JsonProperty("param5")]
            public int? Param5 { get; set; }

            [JsonProperty("param6")]
            public int? Param6 { get; set; }

            [JsonProperty("param7")]
            public int? Param7 { get; set; }

            [JsonProperty("param8")]
            public int? Param8 { get; set; }

            [JsonProperty("param9")]
            public int? Param9 { get; set; }

            [JsonProperty("param10")]
            public int? Param10 { get; set; }

            /// <summary>
            /// Parent is a string, matching the string type of Id.
            /// </summary>
            [JsonProperty("parent")]
            public string Parent { get; set; }
        }

        /// <summary>
        /// Single-field reply that carries a download URL as plain text.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class DownloadUrl
        {
            [JsonProperty("url")]
            public string Url { get; set; }
        }

        /// <summary>
        /// The same shape under the camelCase key "roomUrl".
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class RoomFileDownloadUrl
        {
            [JsonProperty("roomUrl")]
            public string RoomUrl { get; set; }
        }

        /// <summary>
        /// One page of room files, with the same count, next and previous layout as the other paged
        /// replies here.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class ListedRoomFile
        {
            [JsonProperty("count")]
            public int Count { get; set; }

            [JsonProperty("next")]
            public string Next { get; set; }

            [JsonProperty("previous")]
            public string Previous { get; set; }

            [JsonProperty("results")]
            public List<RoomFile> Results { get; set; }
        }

        /// <summary>
        /// Upload reply; the key "room_file" fills a property named File.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class UploadRoomFileResult
        {
            [JsonProperty("room_file")]
            public string File { get; set; }
        }

        /// <summary>
        /// Upload reply whose "file" value is kept as a string.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class UploadFileDataResult
        {
            [JsonProperty("file")]
            public string File { get; set; }
        }

        /// <summary>
        /// Query values with lower-case property names and no attributes; none are read by the
        /// converter here, and all default to 0.
        /// </summary>
        public class ProjectQueryCndn
        {
            public int province { get; set; }
            public int city { get; set; }
            public int county { get; set; }
        }

        /// <summary>
        /// Plain int settings with no JSON attributes, so the default serializer uses these names
        /// as they stand; each defaults to 0.
        /// </summary>
        public class ProjectParams
        {
            public int VNTMETHOD { get; set; }
            public int EXHSTDUCTINSTLL { get; set; }
            public int AIRINLETMETHOD { get; set; }
            public int DUSTRFRNTSETUP { get; set; }
            public int OILCOLLLAYOUT { get; set; }
            public int CANISTERWITHSVG { get; set; }
            public int POSITIONOFAVMD { get; set; }
            public int AirtightValue { get; set; }
            public int DoorStandard { get; set; }
          
        }

        /// <summary>
        /// Status and message reply. It has no converter attribute, so default Json.NET handling
        /// applies, which matches keys ignoring case.
        /// </summary>
        public class FindProjectResult
        {
            [JsonProperty("status")]
            public string Status { get; set; }

            [JsonProperty("msg")]
            public string Msg { get; set; }

        }

        /// <summary>
        /// Reply whose only read value is "status".
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class SetProjectInfoResult
        {
            [JsonProperty("status")]
            public string Status { get; set; }
        }

        /// <summary>
        /// Reply whose "info" value is kept as a raw string.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class GetProjectInfoResult
        {
            [JsonProperty("info")]
            public string Info { get; set; }
        }

        /// <summary>
        /// One page of FileData records; Results stays null when "results" is missing.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class ListedFileData
        {
            [JsonProperty("count")]
            public int Count { get; set; }

            [JsonProperty("next")]
            public string Next { get; set; }

            [JsonProperty("previous")]
            public string Previous { get; set; }

            [JsonProperty("results")]
            public List<FileData> Results { get; set; }
        }

        /// <summary>
        /// v2 entity record. Parent is nullable, so a top-level entity can carry null instead of an
        /// id.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class Entity
        {
            [JsonProperty("id")]
            public int Id { get; set; }

            [JsonProperty("date_created")]
            public DateTime Date_created { get; set; }

            [JsonProperty("date_updated")]
            public DateTime Date_updated { get; set; }

            [JsonProperty("is_deleted")]
            public Boolean Is_deleted { get; set; }

            [JsonProperty("rank")]
            public short? Rank { get; set; }

            [JsonProperty("code")]
            public string Code { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("parent")]
            public int? Parent { get; set; }
        }

        /// <summary>
        /// Entity parameter record. Unlike ParameterDetail and Entity, Rank here is a string.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class EntityParameter
        {
            [JsonProperty("id")]
            public int Id { get; set; }

            [JsonProperty("date_created")]
            public DateTime Date_created { get; set; }

            [JsonProperty("date_updated")]
            public DateTime Date_updated { get; set; }

            [JsonProperty("is_deleted")]
            public Boolean Is_deleted { get; set; }

            /// <summary>
            /// A numeric rank converts to text, so 3 becomes "3"; code that compares ranks must
            /// parse it first.
            /// </summary>
            [JsonProperty("rank")]
            public string Rank { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("code")]
            public string Code { get; set; }

            [JsonProperty("type")]
            public string Type { get; set; }
        }

        /// <summary>
        /// Detail value of an entity parameter. Parent is a non-nullable int, so a missing key
        /// reads as 0.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class EntityParameterDetail
        {
            [JsonProperty("id")]
            public int Id { get; set; }

            [JsonProperty("date_created")]
            public DateTime Date_created { get; set; }

            [JsonProperty("date_updated")]
            public DateTime Date_updated { get; set; }

            [JsonProperty("is_deleted")]
            public Boolean Is_deleted { get; set; }

            [JsonProperty("rank")]
            public short? Rank { get; set; }

            [JsonProperty("code")]
            public string Code { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("parent")]
            public int Parent { get; set; }
        }

        /// <summary>
        /// Style file of an entity; Entity holds the owning entity's id.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class EntityStyle
        {
            [JsonProperty("id")]
            public int Id { get; set; }

            [JsonProperty("uploader")]
            public int Uploader { get; set; }

            [JsonProperty("date_created")]
            public DateTime Date_created { get; set; }

            [JsonProperty("date_updated")]
            public DateTime Date_updated { get; set; }

            [JsonProperty("is_deleted")]
            public Boolean Is_deleted { get; set; }

            [JsonProperty("file")]
            public string File { get; set; }

            [JsonProperty("date_uploaded")]
            public DateTime Date_uploaded { get; set; }

            [JsonProperty("rank")]
            public short? Rank { get; set; }

            [JsonProperty("code")]
            public string Code { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("entity")]
            public int Entity { get; set; }

            /// <summary>
            /// Ignored when written out; on read it is filled only from a key spelled
            /// "TmpFileName", since the converter does not check JsonIgnore.
            /// </summary>
            [JsonIgnore]
            public string TmpFileName { get; set; }
        }

        /// <summary>
        /// Direction record of an entity, made of a mirror type and a rotation, both kept as ints.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class EntityDirection
        {
            [JsonProperty("id")]
            public int Id { get; set; }

            [JsonProperty("date_created")]
            public DateTime Date_created { get; set; }

            [JsonProperty("date_updated")]
            public DateTime Date_updated { get; set; }

            [JsonProperty("is_deleted")]
            public Boolean Is_deleted { get; set; }

            [JsonProperty("code")]
            public string Code { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            /// <summary>
            /// Mirror type and rotation read as 0 when absent, which looks the same as a sent zero.
            /// </summary>
            [JsonProperty("mirror_type")]
            public int MirrorType { get; set; }

            [JsonProperty("rotation")]
            public int Rotation { get; set; }
        }

        /// <summary>
        /// Door choice of an entity. Type, Standard and Threshold are int ids that default to 0.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class EntityDoor
        {
            [JsonProperty("id")]
            public int Id { get; set; }

            [JsonProperty("date_created")]
            public DateTime Date_created { get; set; }

            [JsonProperty("date_updated")]
            public DateTime Date_updated { get; set; }

            [JsonProperty("is_deleted")]
            public Boolean Is_deleted { get; set; }

            [JsonProperty("rank")]
            public short? Rank { get; set; }

            [JsonProperty("code")]
            public string Code { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("entity")]
            public int Entity { get; set; }

            [JsonProperty("type")]
            public int Type { get; set; }

            [JsonProperty("standard")]
            public int Standard { get; set; }

            [JsonProperty("threshold")]
            public int Threshold { get; set; }

            /// <summary>
            /// Attribute ids as a list; null when "attrs" is absent.
            /// </summary>
            [JsonProperty("attrs")]
            public List<int> Attrs { get; set; }
        }

        /// <summary>
        /// Uploaded entity object. It uses a string Id and nullable dates, like RoomFile.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class EntityObject
        {
            [JsonProperty("id")]
            public string Id { get; set; }

            [JsonProperty("date_created")]
            public DateTime? Date_created { get; set; }

            [JsonProperty("date_updated")]
            public DateTime? Date_updated { get; set; }

            [JsonProperty("is_deleted")]
            public Boolean Is_deleted { get; set; }

            [JsonProperty("object_name")]
            public string Object_Name { get; set; }

            [JsonProperty("date_uploaded")]
            public DateTime? Date_uploaded { get; set; }

            [JsonProperty("file")]
            public string File { get; set; }

            [JsonProperty("entity")]
            public int Entity { get; set; }

            /// <summary>
            /// Style and Door are required ints here, so absent keys read as 0.
            /// </summary>
            [JsonProperty("style")]
            public int Style { get; set; }
            
            [JsonProperty("door")]
            public int Door { get; set; }

            /// <summary>
            /// Direction and Scale are nullable and stay null when absent.
            /// </summary>
            [JsonProperty("direction")]
            public int? Direction { get; set; }

            [JsonProperty("scale")]
            public int? Scale { get; set; }
        }

        /// <summary>
        /// One page of entity objects, laid out like the other paged replies.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class ListedEntityObject
        {
            [JsonProperty("count")]
            public int Count { get; set; }

            [JsonProperty("next")]
            public string Next { get; set; }

            [JsonProperty("previous")]
            public string Previous { get; set; }

            [JsonProperty("results")]
            public List<EntityObject> Results { get; set; }
        }

        /// <summary>
        /// Gateway solution record with camelCase keys. It has no converter attribute, so default
        /// Json.NET handling applies, and a nullable date stays null when absent.
        /// </summary>
        public class GatewaySolution
        {
            [JsonProperty("id")]
            public int Id { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("projectId")]
            public int Project { get; set; }

            [JsonProperty("assignmentId")]
            public int Assignment { get; set; }

            [JsonProperty("dateCreated")]
            public DateTime? Date_created { get; set; }

            [JsonProperty("dateUpdated")]
            public DateTime? Date_updated { get; set; }

            [JsonProperty("isDeleted")]
            public Boolean Is_deleted { get; set; }

            [JsonProperty("creatorId")]
            public int? Creator { get; set; }
        }

        /// <summary>
        /// Inherits every GatewaySolution property and adds the extra keys of this reply shape. The
        /// create and update times are strings, not DateTime, so no date parsing happens on read.
        /// </summary>
        public class GatewaySolutionFromWorkFlow : GatewaySolution
        {
            [JsonProperty("searchValue")]
            public string SearchValue { get; set; }

            [JsonProperty("createBy")]
            public string CreateBy { get; set; }

            [JsonProperty("createTime")]
            public string CreateTime { get; set; }

            [JsonProperty("updateBy")]
            public string UpdateBy { get; set; }

            [JsonProperty("updateTime")]
            public string UpdateTime { get; set; }

            [JsonProperty("remark")]
            public string Remark { get; set; }

            /// <summary>
            /// Typed as object, so whatever sits under "params" is kept as a JToken or a primitive
            /// without mapping.
            /// </summary>
            [JsonProperty("params")]
            public object Params { get; set; }
        }

        /// <summary>
        /// One page of Gateway records. Each entry goes through the converter with Gateway's
        /// camelCase keys.
        /// </summary>
        [JsonConverter(typeof(JsonPathConverter))]
        public class ListedGateway
        {
            [JsonProperty("count")]
            public int Count { get; set; }

            [JsonProperty("next")]
            public string Next { get; set; }

            [JsonProperty("previous")]
            public string Previous { get; set; }

            [JsonProperty("results")]
            public List<Gateway> Results { get; set; }
        }
    }
}
