/*
 * Declares data shapes for workflow tasks and nodes, stored-file references, and project and
 * engineering records, plus two generic reply wrappers. PiProjectEngineering is the root of a tree
 * of per-discipline records. Nearly all members are plain get/set properties with no validation,
 * so a value never set reads as null, 0 or default(DateTime), depending on its type. Only TaskInfo
 * and XyShareAttachmentExtRefdrawing compute anything: TaskInfo rebuilds a combined id and a
 * display name from its own fields on every read, and XyShareAttachmentExtRefdrawing reaches its
 * stored file through TaskRef. ToolLocalStorage is the shared file description nested in many
 * records, while the matching storage id is typed long, long? or string depending on the class.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;

namespace Authen.V3
{
    namespace WorkflowRESTAPI
    {

        #region Classes

        /// <summary>
        /// Generic reply wrapper holding a message, a status code and a payload whose type the
        /// caller picks through T. A wrapper holding a list of tasks would be
        /// GeneralRep&lt;List&lt;TaskInfo&gt;&gt;, and one holding a single upload result would be
        /// GeneralRep&lt;UploadResult&gt;. The class puts no limit on T and never checks that data
        /// matches code.
        /// </summary>
        public class GeneralRep<T>
        {
            public string msg { get; set; }
            /// <summary>
            /// The status code is a string here, but TableDataInfo.code is an int. Code that checks
            /// both kinds of reply must compare text in one case and numbers in the other, for
            /// example "200" against 200.
            /// </summary>
            public string code { get; set; }
            /// <summary>
            /// Until assigned, data holds default(T): null when T is a class or a nullable type,
            /// and 0 when T is a number such as long. A caller cannot tell from data alone whether
            /// a payload was sent.
            /// </summary>
            public T data { get; set; }
        }

        /// <summary>
        /// Paged list shape: rows holds the items carried in this instance and total holds a
        /// separate overall count. Nothing here ties rows.Count to total. With total 45 and ten
        /// entries in rows, both values simply sit side by side, so paging arithmetic must use
        /// total, not the list length.
        /// </summary>
        public class TableDataInfo<T>
        {
            /// <summary>
            /// An int named data that is unrelated to rows in this class. GeneralRep&lt;T&gt;.data
            /// is the payload there, but here the items live in rows and data is just a number.
            /// </summary>
            public int data { get; set; }

            /// <summary>
            /// total is a long while rows.Count is an int. Comparing them widens the int
            /// implicitly, but narrowing total to an int needs an explicit cast, and that cast
            /// wraps for counts above int.MaxValue.
            /// </summary>
            public long total { get; set; }

            /// <summary>
            /// rows stays null until assigned, so reading rows.Count or enumerating rows on a fresh
            /// instance throws NullReferenceException. Check for null before use.
            /// </summary>
            public List<T> rows { get; set; }

            /// <summary>
            /// An int status code, unlike the string code in GeneralRep and UploadResult. Values in
            /// one type are not interchangeable with the other without parsing or formatting.
            /// </summary>
            public int code { get; set; }

            public string msg { get; set; }
        }

        /// <summary>
        /// One workflow task, with two values derived on read: mixProcessInstanceId joins the
        /// process instance id and taskId, and taskName appends a bracketed entry looked up through
        /// majorCode. Paging, suspend, priority and layer members are nullable, so null stays
        /// distinct from 0 or false. The derived getters read current field values every time, so
        /// the order in which properties are set does not change what they return.
        /// </summary>
        public class TaskInfo
        {
            /// <summary>
            /// 流程任务信息
            /// </summary>
            private string _taskName = "";
            /// <summary>
            /// Backing store shared by processInstanceId and mixProcessInstanceId. It has no
            /// initializer and stays null until the setter runs.
            /// </summary>
            private string _processInstanceId;
            /// <summary>
            /// Raw stored major code, which may be null or empty. Callers read it only through
            /// majorCode, which turns both null and empty into "".
            /// </summary>
            private string _majorCode;


            /// <summary>
            /// taskId forms the second half of mixProcessInstanceId, so changing it changes that
            /// combined value on its next read.
            /// </summary>
            public string taskId { get; set; }

            /// <summary>
            /// Behaves like an auto-property but exposes its backing field, which
            /// mixProcessInstanceId reads directly. Both therefore always see the same value.
            /// </summary>
            public string processInstanceId
            {
                get
                {
                    return this._processInstanceId;
                }

                set
                {
                    this._processInstanceId = value;
                }
            }

            /// <summary>
            /// Read-only and rebuilt on each read, never stored. processInstanceId "1001" and
            /// taskId "7" give "1001-7". C# string concatenation treats null as empty, so if both
            /// are null the result is "-". Because the separator is a plain hyphen, "a-b" with "c"
            /// and "a" with "b-c" both produce "a-b-c".
            /// </summary>
            public string mixProcessInstanceId
            {
                get
                {
                    // The order is fixed: process instance id first, then one hyphen, then taskId.
                    return this._processInstanceId + "-" + this.taskId;
                }
            }

            public string processDefId { get; set; }

            public string taskDefinitionKey { get; set; }

            public string executionId { get; set; }

            public string businessKey { get; set; }

            public string processName { get; set; }

            /// <summary>
            /// The getter returns a display name, not the stored value, so a read after a write can
            /// differ. If "Check" is set and majorCode "M" maps to L in Constants.MajorDictionary,
            /// the read gives "Check[L]". Assigning that result back and reading again gives
            /// "Check[L][L]", since the setter stores whatever it receives.
            /// </summary>
            public string taskName
            {
                get
                {
                    // Starts from the raw stored name. That is "" from the field initializer if
                    // nothing was set, or whatever was last assigned, including null.
                    string taskNameStr = this._taskName;
                    // The majorCode getter never returns null, so this test only has to catch the
                    // empty case. A null or "" major code both leave the name undecorated.
                    if (!string.IsNullOrEmpty(this.majorCode))
                    {
                        // The lookup runs on every read and nothing is cached, so the result
                        // follows the current majorCode and the current contents of
                        // Constants.MajorDictionary. If _taskName is null, concatenation treats it
                        // as empty and the result is just "[...]" holding the looked-up value.
                        taskNameStr = this._taskName + "[" + Constants.MajorDictionary[this.majorCode] + "]";
                    }
                    return taskNameStr;
                }

                set
                {
                    // Stores the value exactly as given, with no trimming and no removal of an
                    // earlier bracketed suffix. Null is accepted.
                    this._taskName = value;
                }
            }

            public string starter { get; set; }

            public string assignee { get; set; }



            /// <summary>
            /// Start, end and create times are kept as strings, so this class does no date parsing
            /// or time-zone conversion. Sorting these values compares text, not instants.
            /// </summary>
            public string startTime { get; set; }

            public string startHanldeTime { get; set; }

            public string endTime { get; set; }

            public string createTime { get; set; }

            public string formKey { get; set; }
            public string comment { get; set; }

            /// <summary>
            /// Nullable paging numbers: null means not given, which is kept apart from an explicit
            /// 0. Code reading them must handle null before doing arithmetic.
            /// </summary>
            public int? pageSize { get; set; }
            public int? pageNum { get; set; }

            /// <summary>
            /// Three-state flag: null, true or false. Using it in an if statement needs == true or
            /// GetValueOrDefault(), because a bool? does not convert implicitly to bool.
            /// </summary>
            public bool? suspend { get; set; }
            /// <summary>
            /// The only member of this class whose name starts with a capital letter. A serializer
            /// that keeps member names as written emits it as "Priority" while its neighbours stay
            /// lowercase.
            /// </summary>
            public int? Priority { get; set; }

            public string xyTaskType { get; set; }


            public bool? useLayer { get; set; }

            public string stagingId { get; set; }

            /// <summary>
            /// The getter turns null and "" into "", while the setter stores the raw value.
            /// Assigning null and reading back therefore gives "", never null. taskName depends on
            /// this, since its check only needs to catch the empty string.
            /// </summary>
            public string majorCode { get { return (string.IsNullOrEmpty(_majorCode)) ? "" : _majorCode; } set { this._majorCode = value; } }
        }

        /// <summary>
        /// Links a task workflow to a collaboration node and a workflow node, together with storage
        /// information. storageId and the nested localStorage are separate properties: setting one
        /// does not update the other, and nothing checks that they agree.
        /// </summary>
        public class XyStandardTaskWorkflowRes
        {

            /// <summary>
            /// Non-nullable long, so an id that was never set reads as 0, not null.
            /// </summary>
            public long id { get; set; }

            /// <summary>
            /// 任务标题
            /// </summary>
            public string taskWorkflowTitle { get; set; }

            /// <summary>
            /// 任务工作流名称
            /// </summary>
            public string taskWorkflowName { get; set; }

            /// <summary>
            /// 任务工作流ID
            /// </summary>
            public long taskWorkflowId { get; set; }

            /// <summary>
            /// 协同编码ID
            /// </summary>
            public string xyActivitiId { get; set; }



            /// <summary>
            /// 协同节点
            /// </summary>
            public string xyActivitiName { get; set; }

            /// <summary>
            /// 工作流节点ID（yjysActiviti表ID）
            /// </summary>
            public string wfActivitiId { get; set; }

            /// <summary>
            /// 存储方式
            /// </summary>
            public string storageType { get; set; }

            /// <summary>
            /// 工作流节点名称
            /// </summary>
            public string wfActivitiName { get; set; }

            /// <summary>
            /// Nested file description. It stays null until assigned, so read it with a null check.
            /// Its own storageId is not synchronized with the storageId property below.
            /// </summary>
            public ToolLocalStorage localStorage { get; set; }
            public long storageId { get; set; }

        }

        /// <summary>
        /// Attachment definition for one activity. It refers to the activity by activitiId and to
        /// the stored file both by storageId and through localStorage. orderList is a number the
        /// class carries but does not sort by.
        /// </summary>
        public class ComActivitiAttachmentDefs
        {
            public long id { get; set; }

            public long storageId { get; set; }

            public long activitiId { get; set; }

            public string type { get; set; }

            /// <summary>
            /// A non-nullable long, so a missing order reads as 0 and ties with any entry whose
            /// order really is 0.
            /// </summary>
            public long orderList { get; set; }

            public ToolLocalStorage localStorage { get; set; }
        }

        /// <summary>
        /// Description of one stored file, nested under the names localStorage or LocalStorage in
        /// many records here. Its storageId is a long, but several referring records store their
        /// own storageId as a string, so matching them needs a conversion.
        /// </summary>
        public class ToolLocalStorage
        {
            public long storageId { get; set; }

            public string realName { get; set; }

            public string name { get; set; }

            public string suffix { get; set; }

            public string path { get; set; }

            public string type { get; set; }

            /// <summary>
            /// size is a string, not a number. Any arithmetic or comparison by size needs parsing
            /// first, and parsing fails on text that is not numeric.
            /// </summary>
            public string size { get; set; }
        }

        /// <summary>
        /// Shared attachment record. Every id here is long? and createTime is DateTime?, so a
        /// missing value reads as null, not 0 or default(DateTime). The nested file uses the
        /// capitalized name LocalStorage, unlike the lowercase localStorage in
        /// XyStandardTaskWorkflowRes and ComActivitiAttachmentDefs.
        /// </summary>
        public class XyShareAttachment
        {
            public long? attachmentId { get; set; }

            public string fileType { get; set; }

            public string fileTypeName { get; set; }

            public string storeType { get; set; }

            public string flowId { get; set; }

            public string flowName { get; set; }

            /// <summary>
            /// taskId is a string here, while XyStandardTaskRefdrawing.taskId is a long, so joining
            /// the two needs a conversion.
            /// </summary>
            public string taskId { get; set; }

            public string taskName { get; set; }

            /// <summary>
            /// storageId is long? here, long in ToolLocalStorage, and string in several other
            /// records.
            /// </summary>
            public long? storageId { get; set; }

            public string workflowTaskId { get; set; }

            public string fullActivitiCode { get; set; }

            public long? activitiId { get; set; }

            public string createBy { get; set; }

            public string processInstanceId { get; set; }

            public ToolLocalStorage LocalStorage { get; set; }
            public DateTime? createTime { get; set; }
        }

        /// <summary>
        /// Reference drawing attached to a task: a long taskId, a storage id kept as a string, and
        /// an optional nested LocalStorage. XyShareAttachmentExtRefdrawing reads its file through
        /// this LocalStorage.
        /// </summary>
        public class XyStandardTaskRefdrawing
        {
            public long id { get; set; }

            public long taskId { get; set; }

            /// <summary>
            /// storageId is a string here while ToolLocalStorage.storageId is a long. Comparing
            /// "42" with 42 requires converting one side first.
            /// </summary>
            public string storageId { get; set; }
            public ToolLocalStorage LocalStorage { get; set; }
        }

        /// <summary>
        /// Joins an attachment to a task reference drawing by id. Its file is not stored here: it
        /// is reached through TaskRef.
        /// </summary>
        public class XyShareAttachmentExtRefdrawing
        {
            public long id { get; set; }

            public long attachmentId { get; set; }

            public long taskRefId { get; set; }
            /// <summary>
            /// Read-only pass-through with no setter. It returns TaskRef.LocalStorage when both
            /// TaskRef and that storage are present, and null otherwise. It can be changed only by
            /// replacing TaskRef or that object's LocalStorage.
            /// </summary>
            public ToolLocalStorage LocalStorage
            {
                get
                {
                    ToolLocalStorage res = null;
                    // Two nested checks: TaskRef itself may be null, and a present TaskRef may
                    // carry no LocalStorage. Either case leaves res null, so reading this property
                    // never throws.
                    if (this.TaskRef != null)
                    {
                        if (this.TaskRef.LocalStorage != null)
                        {
                            // Returns the same ToolLocalStorage instance held by TaskRef, so
                            // changing a field through either path shows through both.
                            res = this.TaskRef.LocalStorage;
                        }
                    }
                    return res;
                }
            }

            /// <summary>
            /// Replacing TaskRef immediately changes what LocalStorage returns, because
            /// LocalStorage keeps no value of its own.
            /// </summary>
            public XyStandardTaskRefdrawing TaskRef { get; set; }
        }

        /// <summary>
        /// Staged work record tied to one user, one task and one process instance, with an optional
        /// stored file. The user appears both as a numeric userId and as userLoginName. Nothing
        /// here keeps the two consistent.
        /// </summary>
        public class XyStandardTaskStaging
        {
            public long id { get; set; }

            public long userId { get; set; }

            public string userLoginName { get; set; }

            public long taskId { get; set; }
            public string processInstanceId { get; set; }

            public string ruTaskId { get; set; }

            public string storageId { get; set; }

            public string stageDesc { get; set; }

            /// <summary>
            /// An int flag, not a bool. This class gives no meaning to its values, and a new
            /// instance starts at 0.
            /// </summary>
            public int isDelete { get; set; }
            public ToolLocalStorage LocalStorage { get; set; }

        }

        /// <summary>
        /// Activity definition identified by a long id and a string code. levelCode also appears on
        /// ComWorkflowActiviti, and the two are not linked by any code here.
        /// </summary>
        public class ComActiviti
        {
            public long id { get; set; }

            public string code { get; set; }

            public string name { get; set; }

            public string activitiDesc { get; set; }

            public string levelCode { get; set; }
        }

        /// <summary>
        /// Result of an upload. Like GeneralRep, it keeps code as a string. It holds the original,
        /// stored and new file names plus a url, all as plain strings that are neither checked nor
        /// normalized.
        /// </summary>
        public class UploadResult
        {
            public string msg { get; set; }

            public string fileName { get; set; }

            public string code { get; set; }

            public string newFileName { get; set; }

            public string url { get; set; }

            public string originalFilename { get; set; }
        }

        /// <summary>
        /// Task header. reqEndTime is nullable, so a task with no required end reads as null.
        /// taskType holds a raw string and taskTypeObj an optional dictionary entry, and the two
        /// are not synchronized.
        /// </summary>
        public class XyStandardTask
        {
            public long id { get; set; }

            public string title { get; set; }

            public DateTime? reqEndTime { get; set; }

            public string taskType { get; set; }

            public string taskDesc { get; set; }

            /// <summary>
            /// Stays null unless filled, so reading taskTypeObj.dictLabel needs a null check first.
            /// </summary>
            public SysDictData taskTypeObj { get; set; }

            public string projectName { get; set; }

            public string projectId { get; set; }

        }

        /// <summary>
        /// Links a task to a workflow by two long ids. It also carries workflowObj, a nested
        /// ComWorkflow that is not updated when workflowId changes.
        /// </summary>
        public class XyStandardTaskWorkflow
        {
            public long id { get; set; }

            public long taskId { get; set; }

            public long workflowId { get; set; }

            public string title { get; set; }

            public string workflowStatus { get; set; }

            public ComWorkflow workflowObj { get; set; }
        }

        /// <summary>
        /// Workflow definition: id, name, description and a category code string.
        /// </summary>
        public class ComWorkflow
        {
            public long id { get; set; }

            public string name { get; set; }

            public string workflowDesc { get; set; }

            public string categoryCode { get; set; }

        }

        /// <summary>
        /// Saved result for one engineering record. projectId is nullable but engineeringId is not,
        /// so a missing engineering id reads as 0. The stored file is referenced by a string
        /// storageId and optionally by the nested localStorage.
        /// </summary>
        public class PiProjectEngineeringAchievement
        {
            public long id { get; set; }

            public long? projectId { get; set; }

            public long engineeringId { get; set; }

            public string storageId { get; set; }

            public string majorCode { get; set; }

            public string phaseCode { get; set; }

            public long majorAudit { get; set; }

            public string createBy;

            public long saveType { get; set; }

            public string saveComments { get; set; }

            public DateTime? createTime { get; set; }
            public ToolLocalStorage localStorage { get; set; }



        }

        /// <summary>
        /// One activity placed within a workflow. Its parent, reject target and order are nullable
        /// longs, so none is written as null rather than 0. Nothing here checks that those ids
        /// point to existing activities. activitiObj is an optional nested ComActiviti, separate
        /// from activitiId.
        /// </summary>
        public class ComWorkflowActiviti
        {
            public long id { get; set; }

            public long workflowId { get; set; }

            public long activitiId { get; set; }

            public ComActiviti activitiObj { get; set; }

            public string levelCode { get; set; }

            public long? parentActivitiId { get; set; }

            public long? rejectActivitiId { get; set; }

            public long? orderList { get; set; }

            public string processInstanceId { get; set; }

            /// <summary>
            /// Non-nullable int, so a record that never set it reads 0. This class does not
            /// interpret the values.
            /// </summary>
            public int retraceStatus { get; set; }
        }


        /// <summary>
        /// Minimal user record. userId is a string here, while PiProjectDesinger.designerUserId and
        /// the owner ids in the project records are long?, so matching users across them needs a
        /// conversion.
        /// </summary>
        public class SysUserDto
        {
            public string userId { get; set; }

            public string loginName { get; set; }

            public string userName { get; set; }
        }
        /// <summary>
        /// Dictionary entry: dictValue is the stored value and dictLabel the display text, grouped
        /// by dictType. Raw codes such as XyStandardTask.taskType are strings, so matching a task's
        /// type against an entry compares against dictValue text.
        /// </summary>
        public class SysDictData
        {
            public long dictCode { get; set; }

            public long dictSort { get; set; }

            public string dictLabel { get; set; }

            public string dictValue { get; set; }

            public string dictType { get; set; }

        }

        /// <summary>
        /// Designer assignment for one major within an engineering record. It carries a nullable
        /// numeric user id and a nested SysUserDto, whose userId is a string, so the two ids must
        /// be converted to compare. attachmentId is nullable, so a designer with no signature file
        /// reads null.
        /// </summary>
        public class PiProjectDesinger
        {
            public long id { get; set; }

            public long? engineeringId { get; set; }

            public string majorCode { get; set; }

            public string desingerTypeCode { get; set; }

            /// <summary>
            /// 签章配置人员userId
            /// </summary>
            public long? designerUserId { get; set; }

            /// <summary>
            /// 签章文件id
            /// </summary>
            public long? attachmentId { get; set; }

            public string processInstanceId { get; set; }
            public string desingerName { get; set; }
            /// <summary>
            /// Optional nested user details. They stay null unless filled and are not derived from
            /// designerUserId.
            /// </summary>
            public SysUserDto desingerInfo { get; set; }
        }

        /// <summary>
        /// Project-level record that repeats many engineering fields under the same names but with
        /// different numeric types: areas and floor counts are long? here, double? and float? in
        /// PiProjectEngineering. Copying 12.5 from there into a field here needs an explicit cast,
        /// and the cast truncates to 12.
        /// </summary>
        public class PiProjectInfo
        {
            public long id { get; set; }

            public long? taskId { get; set; }

            public string projectName { get; set; }

            public string projectNo { get; set; }

            public string buildEnterprise { get; set; }

            public string cooperEnterprise { get; set; }

            public string projectAddress { get; set; }

            public string buildApprovalDocs { get; set; }

            public long? projectApprovalArea { get; set; }

            public long? projectDesignArea { get; set; }

            public string defenseApprovalDocs { get; set; }

            public long? defenseEngineeringNum { get; set; }

            public DateTime? solutionSubmitTime { get; set; }

            public DateTime? drawingSubmitTime { get; set; }

            public DateTime? warPeaceReserveTime { get; set; }

            /// <summary>
            /// Declared without an access modifier, so this and the next property are private in
            /// C#. Code outside this class cannot read or set them.
            /// </summary>
            DateTime? maintainManualTime { get; set; }

            DateTime? asbuiltArchivesTime { get; set; }

            public long? defenseBuildArea { get; set; }

            public long? defenseDesignArea { get; set; }

            public string defensePositionType { get; set; }

            public string defenseEngineeringType { get; set; }

            public string defenseProtectType { get; set; }

            public string defensePeaceFuncType { get; set; }

            public string defenseWarFuncType { get; set; }

            public string defenseNuclearResistanceType { get; set; }

            public string defenseNormalResistanceType { get; set; }

            public string defenseChemicalType { get; set; }

            /// <summary>
            /// Floor counts are long? here but float? in PiProjectEngineering. Converting a float
            /// to a long needs an explicit cast, which drops any fraction.
            /// </summary>
            public long? defenseUndergroundFloors { get; set; }

            public long? defenseAbovegroundFloors { get; set; }

            /// <summary>
            /// Owner ids for five disciplines, stored as nullable longs. They can be compared with
            /// SysUserDto.userId only after converting that string.
            /// </summary>
            public long? archOwnerId { get; set; }

            public long? struOwnerId { get; set; }

            public long? elecOwnerId { get; set; }

            public long? wateOwnerId { get; set; }

            public long? havcOwnerId { get; set; }

            public string defenseDesignScope { get; set; }

            public string deliveryDepth { get; set; }

            public string salesMan { get; set; }

            public long? projectOwner1 { get; set; }
            public long? projectOwner2 { get; set; }
            /// <summary>
            /// Nullable int, so "not given" (null) stays distinct from 0.
            /// </summary>
            public int? pressurizedWaterSupply { get; set; }



        }

        /// <summary>
        /// One engineering record. It holds submission dates, protective-basement attributes,
        /// per-discipline lamp values and notes, and nested information for the architecture,
        /// structure, electrical, heating-ventilation and water disciplines. Every nested object
        /// and list stays null until assigned, so callers must check each one before reading it.
        /// </summary>
        public class PiProjectEngineering
        {
            public long id { get; set; }



            /// <summary>
            /// Nullable link to the owning PiProjectInfo. This class does not check that the id
            /// exists.
            /// </summary>
            public long? projectInfoId { get; set; }

            /// <summary>
            /// 关联该子工程的流程编号
            /// </summary>
            public long? taskWorkflowId { get; set; }

            /// <summary>
            /// 子工程编号
            /// </summary>
            public long? engineeringCode { get; set; }

            /// <summary>
            /// 递交日期
            /// </summary>
            public DateTime? solutionSubmitTime { get; set; }

            /// <summary>
            /// 施工图递交日期 
            /// </summary>
            public DateTime? drawingSubmitTime { get; set; }

            /// <summary>
            /// 结构安全复核日期
            /// </summary>
            public DateTime? warPeaceReserveTime { get; set; }

            /// <summary>
            /// 维护使用说明书日期
            /// </summary>
            public DateTime? maintainManualTime { get; set; }

            /// <summary>
            /// 竣工资料归档日期
            /// </summary>
            public DateTime? asbuiltArchivesTime { get; set; }

            /// <summary>
            /// 工程说明
            /// </summary>
            public string engineeringDesc { get; set; }

            /// <summary>
            /// 防空地下室建筑面积
            /// </summary>
            public double? defenseBuildArea { get; set; }

            /// <summary>
            /// 防护单元设计建筑面积
            /// </summary>
            public double? defenseDesignArea { get; set; }

            /// <summary>
            /// 防空地下室位置部位类别
            /// </summary>
            public string defensePositionType { get; set; }

            /// <summary>
            /// 防空地下室结构类别
            /// </summary>
            public string defenseEngineeringType { get; set; }

            /// <summary>
            /// 防空地下室防护类别
            /// </summary>
            public string defenseProtectType { get; set; }

            /// <summary>
            /// 防空地下室平战功能类别
            /// </summary>
            public string defensePeaceFuncType { get; set; }

            /// <summary>
            /// 防空地下室战时功能类别
            /// </summary>

            public string defenseWarFuncType { get; set; }

            /// <summary>
            /// 防空地下室防核等级
            /// </summary>
            public string defenseNuclearResistanceType { get; set; }

            /// <summary>
            /// 防空地下室抗常规武器制级
            /// </summary>
            public string defenseNormalResistanceType { get; set; }

            /// <summary>
            /// 防空地下室化武防护级
            /// </summary>
            public string defenseChemicalType { get; set; }

            /// <summary>
            /// 地下层数
            /// </summary>
            public float? defenseUndergroundFloors { get; set; }

            /// <summary>
            /// 地上层数
            /// </summary>
            public float? defenseAbovegroundFloors { get; set; }

            /// <summary>
            /// 建筑专业负责人
            /// </summary>
            public long? archOwnerId { get; set; }

            /// <summary>
            /// 结构专业负责人
            /// </summary>
            public long? struOwnerId { get; set; }

            /// <summary>
            /// 电气专业负责人
            /// </summary>
            public long? elecOwnerId { get; set; }

            /// <summary>
            /// 给排水专业负责人
            /// </summary>
            public long? wateOwnerId { get; set; }

            /// <summary>
            /// 供暖通风空调专业负责人
            /// </summary>
            public long? havcOwnerId { get; set; }

            /// <summary>
            /// PI 建筑灯类型
            /// </summary>
            public string piArchLampComment { get; set; }
            /// <summary>
            /// PI 结构灯类型
            /// </summary>
            public string piStruLampComment { get; set; }
            /// <summary>
            /// PI 供热灯类型
            /// </summary>
            public string piHavcLampComment { get; set; }
            /// <summary>
            /// PI 给排水灯类型
            /// </summary>
            public string piWateLampComment { get; set; }
            /// <summary>
            /// PI 电气灯类型
            /// </summary>
            public string piElecLampComment { get; set; }
            /// <summary>
            /// PS 建筑灯类型
            /// </summary>
            public string psArchLampComment { get; set; }
            /// <summary>
            /// PS 结构灯类型
            /// </summary>
            public string psStruLampComment { get; set; }
            /// <summary>
            /// PS 供热灯类型
            /// </summary>
            public string psHavcLampComment { get; set; }
            /// <summary>
            /// PS 给排水灯类型
            /// </summary>
            public string psWateLampComment { get; set; }
            /// <summary>
            /// PS 电气灯类型
            /// </summary>
            public string psElecLampComment { get; set; }

            /// <summary>
            /// Numeric lamp values for the PI and PS groups, five disciplines each. They pair by
            /// name with the *LampComment strings above. A value and its comment are set
            /// independently, and this class does not keep them matched.
            /// </summary>
            public long? piArchLamp { get; set; }
            public long? piStruLamp { get; set; }
            public long? piHavcLamp { get; set; }
            public long? piWateLamp { get; set; }
            public long? piElecLamp { get; set; }
            public long? psArchLamp { get; set; }
            public long? psStruLamp { get; set; }
            public long? psHavcLamp { get; set; }
            public long? psWateLamp { get; set; }
            public long? psElecLamp { get; set; }

            /// <summary>
            /// PI 建筑说明
            /// </summary>
            public string piArchComment { get; set; }
            /// <summary>
            /// PI 结构说明
            /// </summary>
            public string piStruComment { get; set; }
            /// <summary>
            /// PI 供热说明
            /// </summary>
            public string piHavcComment { get; set; }
            /// <summary>
            /// PI 给排水说明
            /// </summary>
            public string piWateComment { get; set; }
            /// <summary>
            /// PI 电气说明
            /// </summary>
            public string piElecComment { get; set; }
            /// <summary>
            /// Architecture has a single info object plus a list of unit records. Both stay null
            /// until assigned.
            /// </summary>
            public PiProjectArchitectureInfo piProjectArchitectureInfo { get; set; }
            public List<PiProjectArchitectureUnitInfo> piProjectArchitectureUnitInfos { get; set; }


            /// <summary>
            /// Structure has an info object but, unlike the other disciplines here, no list of unit
            /// records.
            /// </summary>
            public PiProjectStructureInfo piProjectStructureInfo { get; set; }

            public PiProjectElectricalInfo piProjectElectricalInfo { get; set; }
            /// <summary>
            /// Unit lists for electrical, heating-ventilation and water follow the same pattern as
            /// architecture: one info object plus a list, each null until set.
            /// </summary>
            public List<PiProjectElectricalUnitInfo> piProjectElectricalUnitInfos { get; set; }

            public PiProjectHavcInfo piProjectHavcInfo { get; set; }
            public List<PiProjectHavcUnitInfo> piProjectHavcUnitInfos { get; set; }


            public PiProjectWaterInfo piProjectWaterInfo { get; set; }
            public List<PiProjectWaterUnitInfo> piProjectWaterUnitInfos { get; set; }
        }

        /// <summary>
        /// Architecture details for one engineering record. Every measure is nullable, so an unset
        /// field reads as null. Numbers use float?, which holds about seven significant digits, so
        /// long decimal values are rounded when stored.
        /// </summary>
        public class PiProjectArchitectureInfo
        {
            public long id { get; set; }

            public long? projectInfoId { get; set; }

            public long? engineeringId { get; set; }


            /// <summary>
            /// 设计范围
            /// </summary>
            public string designScope { get; set; }

            /// <summary>
            /// 防空地下室工程 个
            /// </summary>
            public long? defenseEngineeringNum { get; set; }

            /// <summary>
            /// 防护区面积
            /// </summary>
            public float? defenseArea { get; set; }


            /// <summary>
            /// 防护区等级
            /// </summary>
            public float? defenseLevel { get; set; }


            /// <summary>
            /// 室内地坪绝对标高（基准标高确定后给值）
            /// </summary>
            public float? absoluteElevation { get; set; }


            /// <summary>
            /// 防火分类
            /// </summary>
            public string defenseFireClassification { get; set; }


            /// <summary>
            /// 防火分区耐火等级
            /// </summary>
            public string defenseFireResistance { get; set; }


            /// <summary>
            /// 防火分区面积数量 个
            /// </summary>
            public float? defenseFireAreaNum { get; set; }


            /// <summary>
            /// 单区时防火分区面积（建筑面积）
            /// </summary>
            public float? defenseFireArea1 { get; set; }


            /// <summary>
            ///“多区时防火分区面积（建筑面积）“
            /// </summary>
            public float? defenseFireArea2 { get; set; }

            /// <summary>
            /// “小于300㎡”
            /// </summary>
            public float? defenseFireArea3 { get; set; }


            /// <summary>
            /// 单元之间分隔墙耐火极限
            /// </summary>
            public float? thicknessSurfaceLayer { get; set; }


            /// <summary>
            /// 顶板排水方式
            /// </summary>
            public string roofDrainageMethod { get; set; }
        }

        /// <summary>
        /// Architecture data for one protection unit. Counts such as sheltered people and entrances
        /// are float?, so they can hold fractions, and nothing here rounds them to whole numbers.
        /// </summary>
        public class PiProjectArchitectureUnitInfo
        {
            public long id { get; set; }

            public long? projectInfoId { get; set; }

            public long? engineeringId { get; set; }

            /// <summary>
            /// 防护单元名称
            /// </summary>
            public string unitName { get; set; }

            /// <summary>
            /// 防护单元编号
            /// </summary>
            public string unitNo { get; set; }

            /// <summary>
            /// 防护单元描述
            /// </summary>
            public string unitDesc { get; set; }

            /// <summary>
            /// 设计建筑面积
            /// </summary>
            public float? designBuildingArea { get; set; }

            /// <summary>
            /// 平战功能
            /// </summary>
            public string peaceFunction { get; set; }

            /// <summary>
            /// 战时功能
            /// </summary>
            public string warFunction { get; set; }

            /// <summary>
            /// 核等级
            /// </summary>
            public string nuclearWeaponResistanceLevel { get; set; }

            /// <summary>
            /// 抗常规等级
            /// </summary>
            public string conventionalWeaponsResistanceLevel { get; set; }

            /// <summary>
            /// 防毒等级
            /// </summary>
            public string chemicalProtectionLevel { get; set; }

            /// <summary>
            /// 结构层高
            /// </summary>
            public float? storeyHeight { get; set; }

            /// <summary>
            /// 遮蔽率
            /// </summary>
            public float? maskingRate { get; set; }

            /// <summary>
            /// 人员面积指标
            /// </summary>
            public float? personnelAreaIndicator { get; set; }

            /// <summary>
            /// 掩蔽人数
            /// </summary>
            public float? peopleShelteredNum { get; set; }

            /// <summary>
            /// 预计疏散宽度
            /// </summary>
            public float? estimatedEvacuationWidth { get; set; }

            /// <summary>
            /// 设计采用的疏散宽度
            /// </summary>
            public float? designEvacuationWidth { get; set; }

            /// <summary>
            /// 主出入口个数
            /// </summary>
            public float? mainEntrancesNum { get; set; }

            /// <summary>
            /// 次出入口个数
            /// </summary>
            public float? secondaryEntrancesNum { get; set; }

            /// <summary>
            /// 出入口排水方式
            /// </summary>
            public string entrancesDrainageMethod { get; set; }

            /// <summary>
            /// 通风井排水方式
            /// </summary>
            public string ventilationShaftDrainageMethod { get; set; }

            /// <summary>
            /// 防水保护层厚度
            /// </summary>
            public float? coverThickness { get; set; }

            /// <summary>
            ///  上覆土单面层厚度
            /// </summary>
            public float? upperSingleSurfaceAyerThickness { get; set; }

            /// <summary>
            /// 顶板厚
            /// </summary>
            public float? topPlateThickness { get; set; }
        }

        /// <summary>
        /// Structure details. Its id is long?, unlike the non-nullable id in
        /// PiProjectArchitectureInfo, so an unset id reads as null. It links only by projectInfoId
        /// and has no engineeringId. Board, beam, wall and column fire resistances are float?, but
        /// the concrete and reinforcement fire resistances below are strings.
        /// </summary>
        public class PiProjectStructureInfo
        {
            public long? id { get; set; }

            public long? projectInfoId { get; set; }


            /// <summary>
            /// 工程地质勘察报告名称
            /// </summary>
            public string geReportName { get; set; }

            /// <summary>
            /// 工程地质勘察报告附件id
            /// </summary>
            public long? geStorageId { get; set; }

            /// <summary>
            /// 工程勘查报告编号
            /// </summary>
            public string geNo { get; set; }

            /// <summary>
            /// 工程勘查报告编制单位
            /// </summary>
            public string gePreparedBy { get; set; }

            /// <summary>
            /// 场平土层取值
            /// </summary>
            public string geSoilLayerParameters { get; set; }

            /// <summary>
            /// 软土根管度
            /// </summary>
            public string geSoftSoilDegree { get; set; }

            /// <summary>
            /// 持力层特征承载力
            /// </summary>
            public float? geBearingStratumCharacteristic { get; set; }

            /// <summary>
            /// 冻结深度
            /// </summary>
            public float? geFreezingDepth { get; set; }

            /// <summary>
            /// 历年最高地下水位
            /// </summary>
            public float? geMaximumGroundwater { get; set; }

            /// <summary>
            /// 常年地下水位
            /// </summary>
            public float? gePerennialGroundwater { get; set; }

            /// <summary>
            /// 抗浮水位
            /// </summary>
            public float? geAntiFloatingWater { get; set; }

            /// <summary>
            /// 基础类型
            /// </summary>
            public string geFoundationType { get; set; }

            /// <summary>
            /// 基础砌体标高
            /// </summary>
            public float? geFoundationMasonryElevation { get; set; }

            /// <summary>
            /// 水土对混凝土结构的腐蚀性
            /// </summary>
            public string waterSoilContactType { get; set; }

            /// <summary>
            /// 混凝土构件
            /// </summary>
            public string concreteComponentsType { get; set; }

            /// <summary>
            /// 构件所处环境类别
            /// </summary>
            public string componentEnvironmentType { get; set; }

            /// <summary>
            /// 结构安全等级
            /// </summary>
            public string structuralSafetyLevelType { get; set; }

            /// <summary>
            /// 混凝土加速度调整系数
            /// </summary>
            public float? accelerationConcrete { get; set; }

            /// <summary>
            /// 地震分组
            /// </summary>
            public string seismicGrouping { get; set; }

            /// <summary>
            /// 抗震设防烈度
            /// </summary>
            public string seismicFortificationType { get; set; }

            /// <summary>
            /// 地震烈度1、2、3
            /// </summary>
            public string seismicFortificationIntensityType;

            /// <summary>
            /// 防护分级
            /// </summary>
            public string seismicGradeType { get; set; }


            /// <summary>
            /// 结构抗震阿级
            /// </summary>
            public string seismicStructuralGradeType { get; set; }

            /// <summary>
            /// 场地类别
            /// </summary>
            public string siteType { get; set; }
            /// <summary>
            /// 场地特征周期
            /// </summary>
            public float? siteValuePeriod { get; set; }

            /// <summary>
            /// 抗浮设计标高
            /// </summary>
            public float? antiWaterElevation { get; set; }

            /// <summary>
            /// 抗浮设计水位
            /// </summary>
            public string designLevelFloating { get; set; }


            /// <summary>
            /// 抗渗等级
            /// </summary>
            public string impermeabilityLevel { get; set; }

            /// <summary>
            /// 防水等级
            /// </summary>
            public string waterproofGrade { get; set; }

            /// <summary>
            /// 结构类型
            /// </summary>
            public string structureType { get; set; }


            /// <summary>
            /// 基础类型
            /// </summary>
            public string foundationType { get; set; }

            /// <summary>
            /// 设防水位
            /// </summary>
            public string designLevelFoundation { get; set; }

            /// <summary>
            /// 楼板耐火极限
            /// </summary>
            public float? boardFireResistance { get; set; }


            /// <summary>
            /// 梁 耐火极限
            /// </summary>
            public float? beamFireResistance { get; set; }

            /// <summary>
            /// 墙耐火级限
            /// </summary>
            public float? wallFireResistance { get; set; }

            /// <summary>
            /// 柱耐火级限
            /// </summary>
            public float? columnFireResistance { get; set; }


            /// <summary>
            /// 顶板混凝土耐火极限
            /// </summary>
            public string roofConcreteFireResistance { get; set; }

            /// <summary>
            /// 顶板梁混凝土耐火极限
            /// </summary>
            public string roofBeamConcreteFireResistance { get; set; }

            /// <summary>
            /// 柱混凝土耐火极限
            /// </summary>
            public string columnConcreteFireResistance { get; set; }

            /// <summary>
            /// 外墙混凝土耐火极限
            /// </summary>
            public string exteriorWallConcreteFireResistance { get; set; }

            /// <summary>
            /// 内墙混凝土耐火极限
            /// </summary>
            public string internalWallConcreteFireResistance { get; set; }

            /// <summary>
            /// 底板混凝土耐火极限
            /// </summary>
            public string bottomPlateConcreteFireResistance { get; set; }

            /// <summary>
            /// 底板梁混凝土耐火极限
            /// </summary>
            public string bottomPlateBeamFireResistance { get; set; }

            /// <summary>
            /// 基础混凝土耐火极限
            /// </summary>
            public string foundationFireResistance { get; set; }
            /// <summary>
            /// 顶板钢筋耐火极限
            /// </summary>
            public string topPlateReinforcementFireResistance { get; set; }

            /// <summary>
            /// 顶板梁钢筋耐火级限
            /// </summary>
            public string plateBeamReinforcement { get; set; }

            /// <summary>
            /// 柱钢筋耐火极限
            /// </summary>
            public string columnEinforcementFireResistance { get; set; }

            /// <summary>
            /// 外墙钢筋耐火极限
            /// </summary>
            public string externalWallReinforcementFireResistance { get; set; }

            /// <summary>
            /// 内墙钢筋耐火极限
            /// </summary>
            public string internalWallReinforcementFireResistance { get; set; }

            /// <summary>
            /// 底板钢筋耐火极限
            /// </summary>
            public string bottomPlateReinforcementFireResistance { get; set; }

            /// <summary>
            /// 底板梁钢筋耐火极限
            /// </summary>
            public string bottomPlateBeamReinforcementFireResistance { get; set; }

            /// <summary>
            /// 基础钢筋耐火极限
            /// </summary>
            public string foundationReinforcemenFireResistance { get; set; }
            /// <summary>
            /// 顶板拉结筋耐火极限
            /// </summary>
            public string topPlateTieBarFireResistance { get; set; }

            /// <summary>
            /// 顶板梯拉筋耐火极限
            /// </summary>
            public string topPlateBeamStirrupFireResistance { get; set; }

            /// <summary>
            /// 柱箍筋耐火极限
            /// </summary>
            public string columnStirrupFireResistance { get; set; }

            /// <summary>
            /// 外墙拉结筋耐火极限
            /// </summary>
            public string externalWallTieBarsFireResistance { get; set; }

            /// <summary>
            /// 内墙拉结筋耐火极限
            /// </summary>
            public string internalWallTieBarFireResistance { get; set; }

            /// <summary>
            /// 底板拉结筋耐火极限
            /// </summary>
            public string bottomPlateTieBarFireResistance { get; set; }

            /// <summary>
            /// 底板梁拉结筋耐火极限
            /// </summary>
            public string bottomPlateBeamStirrupFireResistance { get; set; }
            /// <summary>
            /// 柱混凝土保护层厚度最小值
            /// </summary>
            public float? columnConcreteLayerThinckness { get; set; }

            /// <summary>
            /// 梁混凝土保护层厚度最小值
            /// </summary>
            public float? beamConcreteProtectiveLayer { get; set; }

            /// <summary>
            /// 外壁混凝土保护层厚最小值
            /// </summary>
            public float? outerConcreteLayerThinckness { get; set; }

            /// <summary>
            /// 内外壁混凝土保护层厚度最小值
            /// </summary>
            public float? innerOuterConcreteLayerThinckness { get; set; }

            /// <summary>
            /// 内壁混凝土保护层厚度最小值
            /// </summary>
            public float? innerConcreteLayerThinckness { get; set; }

            /// <summary>
            /// 顶板上表面混凝土保护层厚度最小值
            /// </summary>
            public float? topProtectiveLayerThinckness { get; set; }

            /// <summary>
            /// 顶板其它表面混凝土保护层厚度最小值
            /// </summary>
            public float? topOtherProtectiveLayerThinckness { get; set; }

            /// <summary>
            /// 受力钢筋直径
            /// </summary>
            public string mainReinforcementDiameter { get; set; }

            /// <summary>
            /// 梁350箍筋肢数
            /// </summary>
            public string beam350StirrupLegsNum { get; set; }

            /// <summary>
            /// 梁400箍筋肢数
            /// </summary>
            public string beam400StirrupLegsNum { get; set; }

            /// <summary>
            /// 墙、柱混凝土和内外墙竖向分布筋间距
            /// </summary>
            public bool? useVerticalReinforcement { get; set; }

            /// <summary>
            /// 底板受力钢筋间距
            /// </summary>
            public string bottomReinforcementOptimalSpacing { get; set; }

            /// <summary>
            /// 顶底板钢筋间距
            /// </summary>
            public string overallBottomReinforcementOptimalSpacing { get; set; }
        }

        /// <summary>
        /// Electrical details for one engineering record. It holds three load-level texts, cable
        /// and wire types, grounding types and position texts. cableCores is float? while
        /// numberOfWiresType is a string, so core counts from the two sources compare only after
        /// conversion.
        /// </summary>
        public class PiProjectElectricalInfo
        {
            public long? id { get; set; }

            public long? projectInfoId { get; set; }

            public long? engineeringId { get; set; }

            /// <summary>
            /// 负荷等级内容
            /// </summary>
            public string loadLevel1Content { get; set; }

            /// <summary>
            /// Level 3 is declared before level 2. Member order does not affect reads or writes by
            /// name.
            /// </summary>
            public string loadLevel3Content { get; set; }

            public string loadLevel2Content { get; set; }

            /// <summary>
            /// 配电型式
            /// </summary>
            public string powerDistributionType { get; set; }

            /// <summary>
            /// 额定电压
            /// </summary>
            public string ratedVoltageType { get; set; }

            /// <summary>
            /// 环境温度废弃
            /// </summary>
            public string ambientTemperatureType { get; set; }

            /// <summary>
            /// 电缆等级
            /// </summary>
            public string cableGradeType { get; set; }

            /// <summary>
            /// 电缆芯数
            /// </summary>
            public float? cableCores { get; set; }

            /// <summary>
            /// 电缆芯线材质
            /// </summary>
            public string cableCoreMaterialType { get; set; }

            /// <summary>
            /// 电缆敷设方式
            /// </summary>
            public string cableLayingMethodType { get; set; }

            /// <summary>
            /// 导线穿套类型
            /// </summary>
            public string wireConduitType { get; set; }

            /// <summary>
            /// 高压接地电阻
            /// </summary>
            public string highVoltageGroundingType { get; set; }

            /// <summary>
            /// 低压接地电阻
            /// </summary>
            public string lowVoltageGroundingType { get; set; }

            /// <summary>
            /// 强电接地电阻
            /// </summary>
            public string powerGroundingType { get; set; }

            /// <summary>
            /// 电能计量方式
            /// </summary>
            public string electricityMeteringMethodType { get; set; }

            /// <summary>
            /// 市供电源
            /// </summary>
            public string municipalPowerSupplyPos { get; set; }

            /// <summary>
            /// 配电箱
            /// </summary>
            public string distributionBoxPos { get; set; }

            /// <summary>
            /// 防爆出风口
            /// </summary>
            public string explosionProofWavePos { get; set; }

            /// <summary>
            /// 市供电源进线
            /// </summary>
            public string municipalPowerSupplyInletPos { get; set; }

            /// <summary>
            ///  	总配电箱
            /// </summary>
            public string generalDistributionBoxPos { get; set; }

            /// <summary>
            /// 接地网
            /// </summary>
            public string groundingGridPos { get; set; }

            /// <summary>
            /// 通信信号箱
            /// </summary>
            public string communicationSignalBoxPos { get; set; }

            /// <summary>
            /// 通信信号引入口
            /// </summary>
            public string communicationSignalEntryPos { get; set; }

            /// <summary>
            /// 柴油发电机组
            /// </summary>
            public string dieselPowerStationPos { get; set; }

            /// <summary>
            /// 柴油发电机配电箱
            /// </summary>
            public string dieselPowerDistibutionPos { get; set; }

            /// <summary>
            /// 导线整体页无电缆等级
            /// </summary>
            public string wireGradeType { get; set; }

            /// <summary>
            /// 导线整体页 芯数
            /// </summary>
            public string numberOfWiresType { get; set; }

            /// <summary>
            /// 导线整体页 芯线材质
            /// </summary>
            public string wireCoreMaterialType { get; set; }

            public string wireLayingMethodType { get; set; }

        }

        /// <summary>
        /// Electrical data for one protection unit: its name, number, description and one position
        /// text.
        /// </summary>
        public class PiProjectElectricalUnitInfo
        {
            public long? id { get; set; }

            public long? projectInfoId { get; set; }

            public long? engineeringId { get; set; }

            /// <summary>
            /// 防护单元名
            /// </summary>
            public string unitName { get; set; }

            /// <summary>
            /// 防护单元编号
            /// </summary>
            public string unitNo { get; set; }

            /// <summary>
            /// 防护单元描述
            /// </summary>
            public string unitDesc { get; set; }

            /// <summary>
            /// 防爆出风口
            /// </summary>
            public string defensePowerBoxPos { get; set; }

        }

        /// <summary>
        /// Heating-ventilation details for one engineering record, held entirely as free-form
        /// strings that are not checked against SysDictData or any other list.
        /// </summary>
        public class PiProjectHavcInfo
        {
            public long? id { get; set; }

            public long? projectInfoId { get; set; }

            public long? engineeringId { get; set; }

            /// <summary>
            /// 平时滤毒通风形式
            /// </summary>
            public string normalVentilationForm { get; set; }

            /// <summary>
            /// 室外进风方式
            /// </summary>
            public string airOutletForm { get; set; }

            /// <summary>
            /// 排烟形式
            /// </summary>
            public string smokeExhaustForm { get; set; }

            /// <summary>
            /// 供暖总进水管引进位置
            /// </summary>
            public string heatingInletLocation { get; set; }

            /// <summary>
            /// 送风机组与风道之间连接方式
            /// </summary>
            public string airDuctInterfacePosition { get; set; }

            /// <summary>
            /// 清洁 滤毒 简易通风形式
            /// </summary>
            public string wartimeVentilationForm { get; set; }

        }

        /// <summary>
        /// Heating-ventilation data for one protection unit. Its single measure,
        /// peopleShelteredNum, has the same name and float? type as in
        /// PiProjectArchitectureUnitInfo, but nothing here copies the value between the two.
        /// </summary>
        public class PiProjectHavcUnitInfo
        {

            public long? id { get; set; }

            public long? projectInfoId { get; set; }

            public long? engineeringId { get; set; }

            /// <summary>
            /// 掩蔽人数
            /// </summary>
            public float? peopleShelteredNum { get; set; }

        }

        /// <summary>
        /// Water details for one engineering record. The two source fields are int?, so only whole
        /// numbers fit. The disinfection and washing figures are float? here but double? in
        /// PiProjectWaterUnitInfo. float converts to double implicitly, but double to float needs
        /// an explicit cast that may round.
        /// </summary>
        public class PiProjectWaterInfo
        {
            public long? id { get; set; }

            public long? projectInfoId { get; set; }

            public long? engineeringId { get; set; }

            /// <summary>
            /// 内部不少于1.5小时
            /// </summary>
            public int? internalWaterSource { get; set; }

            /// <summary>
            /// 外部不少于3小时
            /// </summary>
            public int? externalWaterSource { get; set; }

            /// <summary>
            /// 消毒药碱为消毒人员的
            /// </summary>
            public float? disinfectionPersonPercent { get; set; }

            /// <summary>
            /// 去污洗涤程度的供水标准
            /// </summary>
            public float? decontaminationWaterStandard { get; set; }

            /// <summary>
            /// 淋浴洗涤渡的供水标准
            /// </summary>
            public float? showerWashingTemperature { get; set; }

            /// <summary>
            /// 给水引入管位置
            /// </summary>
            public string waterSupplyInletPos { get; set; }

            /// <summary>
            /// 给水引入管位置描述
            /// </summary>
            public string waterSupplyInletPosDesc { get; set; }

            /// <summary>
            /// 排水出户管
            /// </summary>
            public string drainageOutletPipePos { get; set; }

            /// <summary>
            /// 排水出户管描述
            /// </summary>
            public string drainageOutletPipePosDesc { get; set; }
        }

        /// <summary>
        /// Water data for one protection unit: standards, storage times and position texts. It
        /// repeats three figures from PiProjectWaterInfo with the wider double? type.
        /// </summary>
        public class PiProjectWaterUnitInfo
        {

            public long? id { get; set; }

            public long? projectInfoId { get; set; }

            public long? engineeringId { get; set; }

            /// <summary>
            /// 防护单元名称
            /// </summary>
            public string unitName { get; set; }

            /// <summary>
            /// 防护单元编号
            /// </summary>
            public string unitNo { get; set; }

            /// <summary>
            /// 防护单元描述
            /// </summary>
            public string unitDesc { get; set; }

            /// <summary>
            /// 生活用水标准
            /// </summary>
            public float? domesticWaterStandard { get; set; }

            /// <summary>
            /// 生活用水贮水时间
            /// </summary>
            public float? domesticWaterStorageTime { get; set; }

            /// <summary>
            /// 饮用水标准
            /// </summary>
            public float? drinkingWaterStandard { get; set; }

            /// <summary>
            /// 饮用水贮水时间
            /// </summary>
            public float? drinkingWaterStorageTime { get; set; }

            /// <summary>
            /// 洗涤用水标准
            /// </summary>
            public float? washingWaterConsumption { get; set; }

            /// <summary>
            /// 厕所用水标准
            /// </summary>
            public float? flushingWaterConsumption { get; set; }

            /// <summary>
            /// 生活用水低位贮水池存放位置
            /// </summary>
            public string domesticWaterPos { get; set; }

            /// <summary>
            /// 饮用水低位贮水池
            /// </summary>
            public string drinkingWaterPos { get; set; }

            /// <summary>
            /// 洗涤水箱
            /// </summary>
            public string washingWaterPos { get; set; }

            /// <summary>
            /// 集水井位置
            /// </summary>
            public string collectingWellPos { get; set; }

            /// <summary>
            /// 洗涤间洗涤龙头
            /// </summary>
            public string washingRoomFaucetPos { get; set; }

            /// <summary>
            /// 地漏位置
            /// </summary>
            public string floorDrainPos { get; set; }

            /// <summary>
            /// 消毒药剂消毒人员占比
            /// </summary>
            public double? disinfectionPersonPercent { get; set; }

            /// <summary>
            /// 去污洗涤沉淀水温度供应标准
            /// </summary>
            public double? decontaminationWaterStandard { get; set; }

            /// <summary>
            /// 淋浴洗涤水温度供应标准
            /// </summary>
            public double? showerWashingTemperature { get; set; }
        }

        /// <summary>
        /// File attached to a structure record through the nullable structureInfoId, which matches
        /// the long? id of PiProjectStructureInfo. createTime is a non-nullable DateTime, so an
        /// unset value reads as DateTime.MinValue rather than null. attTypeObj is an optional
        /// dictionary entry separate from the attType string.
        /// </summary>
        public class PiProjectStructureAttachment
        {
            public long id { get; set; }

            public long? structureInfoId { get; set; }

            public string storageId { get; set; }

            public string attType { get; set; }

            public string attDesc { get; set; }

            public DateTime createTime { get; set; }

            public ToolLocalStorage LocalStorage { get; set; }
            public SysDictData attTypeObj { get; set; }
        }

        /// <summary>
        /// 项目
        /// </summary>
        public class XYProjectsProject
        {
            /// <summary>
            /// Project id is a long here. XYAssignment.projectId is an int, so assigning this id
            /// there needs an explicit cast, which wraps for values above int.MaxValue.
            /// </summary>
            public long id { get; set; }

            public string slug { get; set; }

            public string title { get; set; }
        }

        /// <summary>
        /// 项目分工
        /// </summary>
        public class XYAssignment
        {
            /// <summary>
            /// int id, unlike the long ids used by most records here.
            /// </summary>
            public int id { get; set; }

            /// <summary>
            /// UUID
            /// </summary>
            public string assignmentSlug { get; set; }

            public string name { get; set; }

            /// <summary>
            /// int link to a project. Comparing it with XYProjectsProject.id widens it to long
            /// implicitly, so that comparison needs no cast.
            /// </summary>
            public int projectId { get; set; }
        }


        #endregion



        /// <summary>
        /// 任务附件类型
        /// </summary>
        public enum TaskAttachmentType
        {
            /// <summary>
            /// Without explicit values, TATDocs is 0 and TATDraws is 1. Inserting a member before
            /// TATDraws would shift its number and change the meaning of any stored numeric value.
            /// </summary>
            TATDocs, TATDraws

        }
    }
}
