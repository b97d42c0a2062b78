/*
 * Provides shared lookup values for a task and project-information workflow. These are a static
 * map from major code to display name, a list of request paths, and nested classes of string codes
 * for task types, responsibility and control-node types, majors, phases, submit and message types,
 * and dictionary-type keys. The static constructor fills MajorDictionary once, before any static
 * member of Constants is first used. XYMajor.getNameByCode repeats the same five code-to-name
 * pairs in a switch, so renaming or adding a major means editing both places.
 */
using System.Collections.Generic;

namespace Authen.V3
{
    public class Constants
    {
        /// <summary>
        /// Keyed by the XYMajor codes "M01" to "M05". It is public and mutable, so any code can
        /// change it at runtime. Reading a missing key through the indexer throws
        /// KeyNotFoundException, unlike getNameByCode, which returns an empty string.
        /// </summary>
        public static Dictionary<string,string> MajorDictionary = new Dictionary<string, string>();
        /// <summary>
        /// Entries are lower-case, slash-separated paths with no leading slash.
        /// List&lt;string&gt;.Contains compares with the default case-sensitive string equality, so
        /// a key looked up with Contains has to match that exact form.
        /// </summary>
        public static List<string> CAD_HANDLE_WHITELIST = new List<string>() { "xystandardtask/delivertask",
            "xystandardtask/handletask",
            "xystandardtask/checktask",
            "xystandardtask/confirmtask",
            "xystandardtask/schooltraintask",
            "system/piprojectarchitectureinfo/provideinformation",
            "system/piprojectarchitectureinfo/provideinformationconfirm"
        ,"system/piprojectarchitectureinfo/confirmsolution","system/piprojectarchitectureinfo/confirmall"};

        /// <summary>
        /// The runtime runs this once, under its own lock, before the first static access. Because
        /// Dictionary.Add throws on a duplicate key, adding an existing code here would make every
        /// later use of Constants fail with TypeInitializationException.
        /// </summary>
        static Constants() {
            MajorDictionary.Add("M01", "建筑");
            MajorDictionary.Add("M02", "结构");
            MajorDictionary.Add("M03", "暖通");
            MajorDictionary.Add("M04", "电气");
            MajorDictionary.Add("M05", "给排水");
        }


        /// <summary>
        /// The codes are two-digit strings that do not follow declaration order: ComplexTask "09"
        /// comes after SchoolTrainTemplate "10", and "06" and "07" are unused. Compare them as
        /// strings, not by position.
        /// </summary>
        public class XYTaskType {
            public const string Mix = "01";
            public const string BaseUnit = "02";
            public const string TaskManage = "03";
            public const string ProvideInformation = "04";
            public const string TaskManageTemplate = "05";
            public const string TrainTask = "08";
            public const string SchoolTrainTemplate = "10";
            public const string ComplexTask = "09";
        }

        /// <summary>
        /// A to E stand for "RT01" to "RT05" in that order. Nothing here gives the meaning of each
        /// letter.
        /// </summary>
        public class XYResponsibilityType
        {
            public const string A = "RT01";
            public const string B = "RT02";
            public const string C = "RT03";
            public const string D = "RT04";
            public const string E = "RT05";
        }

        /// <summary>
        /// A to E stand for "CNT01" to "CNT05" in order, the same pattern as XYResponsibilityType,
        /// but with a different prefix so the two sets never share a value.
        /// </summary>
        public class XYControlNodeType
        {
            public const string A = "CNT01";
            public const string B = "CNT02";
            public const string C = "CNT03";
            public const string D = "CNT04";
            public const string E = "CNT05";
        }

        /// <summary>
        /// These codes are the same strings used as keys in MajorDictionary. The constant name
        /// ARCHITECTRUE is spelled as shown, and callers refer to it by that name.
        /// </summary>
        public class XYMajor {
            public const string ARCHITECTRUE = "M01";
            public const string STRUCTURE = "M02";
            public const string HVAC = "M03";
            public const string ELECTRICAL = "M04";
            public const string WATER = "M05";

            /// <summary>
            /// Switching on the const strings gives an exact, case-sensitive match. For example,
            /// "M03" returns the same name as MajorDictionary["M03"]. An unknown code such as
            /// "M06", a lower-case "m03", or null matches no case and returns "" rather than
            /// throwing.
            /// </summary>
            public static string getNameByCode(string code) {
                string ret = "";
                switch (code)
                {
                    case ARCHITECTRUE:
                        ret = "建筑";
                        break;
                    case STRUCTURE:
                        ret = "结构";
                        break;
                    case HVAC:
                        ret = "暖通";
                        break;
                    case ELECTRICAL:
                        ret = "电气";
                        break;
                    case WATER:
                        ret = "给排水";
                        break;
                        
                }
                return ret;
            }
        }

        /// <summary>
        /// Phase codes "PT01" to "PT03". They are distinct from the XYProvideInformationSubmitType
        /// codes, which start with "PTST".
        /// </summary>
        public class XYPhaseType {
            public const string SOLUTION = "PT01";
            public const string PROVIDE_INFORMATION = "PT02";
            public const string PROVIDE_SUBMIT = "PT03";
        }

        /// <summary>
        /// The declaration order is not the numeric order: PROVIDE_INFORMATION_MASTER is "PTST05"
        /// although it is declared second. Code that needs an order must use the values, not the
        /// member sequence.
        /// </summary>
        public class XYProvideInformationSubmitType
        {
            public const string PROVIDE_INFORMATION = "PTST01";
            public const string PROVIDE_INFORMATION_MASTER = "PTST05";
            public const string PROVIDE_INFORMATION_PASS = "PTST02";
            public const string REJECT = "PTST03";
            public const string PROVIDE_INFORMATION_REJECT = "PTST04";
        }

        /// <summary>
        /// "01" is also the value of XYTaskType.Mix, so a message-type code is only meaningful when
        /// compared within this category.
        /// </summary>
        public class XYMessageType
        {
            public const string PROVIDE_INFORMATION = "01";
        }



        /// <summary>
        /// Each constant's value equals its own name, so nameof(member) would give the same string.
        /// The keys fall into groups by prefix (pi_architecture, pi_structure, pi_havc,
        /// pi_electrical, pi_project) plus sys_yes_no1. Renaming a member here must leave its value
        /// unchanged, or lookups by that key will stop matching.
        /// </summary>
        public class DictionaryType
        {
            public const string pi_architecture_fire_classification = "pi_architecture_fire_classification";
            public const string pi_architecture_fire_resistance_rating = "pi_architecture_fire_resistance_rating";
            public const string pi_architecture_roof_drainage_method = "pi_architecture_roof_drainage_method";
            public const string pi_architecture_peace_function = "pi_architecture_peace_function";
            public const string pi_architecture_nuclear_weapon = "pi_architecture_nuclear_weapon";
            public const string pi_architecture_conventional_weapons = "pi_architecture_conventional_weapons";
            public const string pi_architecture_chemical_protection = "pi_architecture_chemical_protection";
            public const string pi_architecture_entrances_drainage = "pi_architecture_entrances_drainage";
            public const string pi_architecture_ventilation_shaft_drainage = "pi_architecture_ventilation_shaft_drainage";
            public const string pi_architecture_war_function = "pi_architecture_war_function";
            public const string pi_architecture_defense_position = "pi_architecture_defense_position";
            public const string pi_architecture_defense_engineering = "pi_architecture_defense_engineering";
            public const string pi_architecture_defense_protect = "pi_architecture_defense_protect";
            public const string pi_structure_water_soil_contact_type = "pi_structure_water_soil_contact_type";
            public const string pi_structure_corrosion_degree = "pi_structure_corrosion_degree";
            public const string pi_structure_environmental_categories = "pi_structure_environmental_categories";
            public const string pi_structure_concrete_components_type = "pi_structure_concrete_components_type";
            public const string pi_structure_component_environment_type = "pi_structure_component_environment_type";
            public const string pi_structure_structural_safety_level_type = "pi_structure_structural_safety_level_type";
            public const string pi_structure_seismic_fortification_intensity_type = "pi_structure_seismic_fortification_intensity_type";
            public const string pi_structure_earthquake_grouping = "pi_structure_earthquake_grouping";
            public const string pi_structure_seismic_grouping = "pi_structure_seismic_grouping";
            public const string pi_structure_seismic_fortification_type = "pi_structure_seismic_fortification_type";
            public const string pi_structure_seismic_grade_type = "pi_structure_seismic_grade_type";
            public const string pi_structure_seismic_structural_grade_type = "pi_structure_seismic_structural_grade_type";
            public const string pi_structure_site_type = "pi_structure_site_type";
            public const string pi_structure_design_level_floating = "pi_structure_design_level_floating";
            public const string pi_structure_impermeability_level = "pi_structure_impermeability_level";
            public const string pi_structure_waterproof_grade = "pi_structure_waterproof_grade";
            public const string pi_structure_structure_type = "pi_structure_structure_type";
            public const string pi_structure_foundation_type = "pi_structure_foundation_type";
            public const string pi_structure_design_level_foundation = "pi_structure_design_level_foundation";
            public const string pi_structure_concrete_strength_level = "pi_structure_concrete_strength_level";
            public const string pi_structure_rebar_grade = "pi_structure_rebar_grade";
            public const string pi_havc_normal_ventilation_form = "pi_havc_normal_ventilation_form";
            public const string pi_havc_air_outlet_form = "pi_havc_air_outlet_form";
            public const string pi_havc_smoke_exhaust_form = "pi_havc_smoke_exhaust_form";
            public const string pi_havc_wartime_ventilation_form = "pi_havc_wartime_ventilation_form";
            public const string pi_electrical_load1_content = "pi_electrical_load1_content";
            public const string pi_electrical_load2_content = "pi_electrical_load2_content";
            public const string pi_electrical_load3_content = "pi_electrical_load3_content";
            public const string pi_electrical_power_distribution_type = "pi_electrical_power_distribution_type";
            public const string pi_electrical_rated_voltage_type = "pi_electrical_rated_voltage_type";
            public const string pi_electrical_ambient_temperature_type = "pi_electrical_ambient_temperature_type";
            public const string pi_electrical_cable_grade_type = "pi_electrical_cable_grade_type";
            public const string pi_electrical_cable_core_material_type = "pi_electrical_cable_core_material_type";
            public const string pi_electrical_cable_laying_method_type = "pi_electrical_cable_laying_method_type";
            public const string pi_electrical_wire_conduit_type = "pi_electrical_wire_conduit_type";
            public const string pi_electrical_high_voltage_grounding_type = "pi_electrical_high_voltage_grounding_type";
            public const string pi_electrical_low_voltage_grounding_type = "pi_electrical_low_voltage_grounding_type";
            public const string pi_electrical_power_grounding_type = "pi_electrical_power_grounding_type";
            public const string pi_electrical_electricity_metering_method_type = "pi_electrical_electricity_metering_method_type";
            public const string pi_electrical_wire_grade_type = "pi_electrical_wire_grade_type";
            public const string pi_electrical_number_of_wires_type = "pi_electrical_number_of_wires_type";
            public const string pi_electrical_wire_laying_method_type = "pi_electrical_wire_laying_method_type";
            public const string pi_project_delivery_depth = "pi_project_delivery_depth";
            public const string pi_project_design_scope = "pi_project_design_scope";
            public const string pi_project_defense_attached_function = "pi_project_defense_attached_function";
            public const string pi_structure_stirrup_legs_num = "pi_structure_stirrup_legs_num";
            public const string pi_structure_main_reinforcement_diameter = "pi_structure_main_reinforcement_diameter";
            public const string pi_structure_bottom_optimal_spacing = "pi_structure_bottom_optimal_spacing";
            public const string pi_structure_overall_optimal_spacing = "pi_structure_overall_optimal_spacing";
            public const string pi_structure_drawing_type = "pi_structure_drawing_type";
            public const string sys_yes_no1 = "sys_yes_no1";
        }

        /// <summary>
        /// With no explicit values, NORMAL is 0 and PROVIDE_INFORMATION is 1. Inserting a member
        /// before either one shifts those numbers for any stored or serialized values.
        /// </summary>
        public enum XYSaveType
        {
            NORMAL, PROVIDE_INFORMATION
        }
    }
}
