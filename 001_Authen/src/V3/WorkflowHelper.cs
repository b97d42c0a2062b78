/*
 * Client for the workflow platform's system/ endpoints. Read calls pass a full URL to
 * ServerArgs.GetData and get a TableDataInfo or GeneralRep back. Write calls go through Send,
 * which serialises the body to JSON, calls ServerArgs.JsonData and deserialises a GeneralRep, and
 * Succeeded treats code "0" as success. The base URL is rebuilt from XYConfigurationManager on
 * every call. The five per-discipline setters differ only in the path segment they pass to
 * SetInfo.
 */
using Authen.RESTAPI;
using Authen.V2;
using Authen.V3.WorkflowRESTAPI;
using Newtonsoft.Json;

namespace Authen.V3
{
    /// <summary>
    /// 工作流平台客户端：地址取自配置文件中的域名，接口为 system/&lt;实体&gt;/... 的形式，
    /// 返回 GeneralRep 或 TableDataInfo 包装的数据；code 为 "0" 表示成功。
    /// </summary>
    public class WorkflowHelper
    {
        private static WorkflowHelper _helper = null;
        private static readonly object _locker = new object();
        /// <summary>
        /// Lazily creates one shared instance; the lock is taken on every access, so concurrent
        /// first calls cannot create two.
        /// </summary>
        public static WorkflowHelper Instance
        {
            get
            {
                lock (_locker)
                {
                    if (_helper == null)
                    {
                        _helper = new WorkflowHelper();
                    }
                    return _helper;
                }
            }
        }

        public string HttpInternetWorkflowServer
        {
            // Read on every access, so a change of domain in the configuration applies to the next
            // request.
            get { return XYConfigurationManager.Instance.GetDomain() + "/"; }
        }

        public string HttpInternetWorkflowServer4Institute
        {
            get { return HttpInternetWorkflowServer + "institute/"; }
        }

        private string Url(string path)
        {
            // Example: "user/list" becomes domain + "/system/user/list".
            return HttpInternetWorkflowServer + "system/" + path;
        }

        private GeneralRep<T> Send<T>(string path, HttpVerb method, object body = null)
        {
            // A null body is sent as null rather than the JSON text "null". An empty or null reply
            // yields null instead of a deserialisation error.
            string json = ServerArgs.JsonData(Url(path), method, body == null ? null : JsonConvert.SerializeObject(body));
            return string.IsNullOrEmpty(json) ? null : JsonConvert.DeserializeObject<GeneralRep<T>>(json);
        }

        private static bool Succeeded<T>(GeneralRep<T> rep)
        {
            // Both a missing reply and any code other than "0" count as failure.
            return rep != null && rep.code == "0";
        }

        public TableDataInfo<XYAssignment> GetAssignmentsFromWorkFlow()
        {
            return ServerArgs.GetData<TableDataInfo<XYAssignment>>(Url("assignment/list"));
        }

        public TableDataInfo<SysDictData> GetAllSysDictData()
        {
            return ServerArgs.GetData<TableDataInfo<SysDictData>>(Url("dict/data/list"));
        }

        public TableDataInfo<SysUserDto> GetAllUsers()
        {
            return ServerArgs.GetData<TableDataInfo<SysUserDto>>(Url("user/list"));
        }

        public TableDataInfo<PiProjectInfo> GetPiProjectInfo(string id)
        {
            return ServerArgs.GetData<TableDataInfo<PiProjectInfo>>(Url("piprojectinfo/list?id=" + id));
        }

        public GeneralRep<PiProjectEngineering> GetPiProjectEngineering(string id)
        {
            return ServerArgs.GetData<GeneralRep<PiProjectEngineering>>(Url("piprojectengineering/" + id));
        }

        public TableDataInfo<PiProjectEngineering> GetPiProjectEngineeringListByProjectId(string projectId)
        {
            return ServerArgs.GetData<TableDataInfo<PiProjectEngineering>>(Url("piprojectengineering/list?projectInfoId=" + projectId));
        }

        public TableDataInfo<PiProjectEngineeringAchievement> GetPiProjectEngineeringAchievementList2(int pageSize, int pageNum, string engineeringId)
        {
            // Example: pageSize 10, pageNum 2 and engineeringId "e1" give
            // ".../system/piprojectengineeringachievement/list?pageSize=10&pageNum=2&engineeringId=e1".
            return ServerArgs.GetData<TableDataInfo<PiProjectEngineeringAchievement>>(
                Url($"piprojectengineeringachievement/list?pageSize={pageSize}&pageNum={pageNum}&engineeringId={engineeringId}"));
        }

        public bool setArchtectureInfo(PiProjectEngineering engineering, ref string errorMsg)
        {
            return SetInfo("architecture", engineering, ref errorMsg);
        }

        public bool setStructureInfo(PiProjectEngineering engineering, ref string errorMsg)
        {
            return SetInfo("structure", engineering, ref errorMsg);
        }

        public bool setHavcInfo(PiProjectEngineering engineering, ref string errorMsg)
        {
            return SetInfo("havc", engineering, ref errorMsg);
        }

        public bool setElectricalInfo(PiProjectEngineering engineering, ref string errorMsg)
        {
            return SetInfo("electrical", engineering, ref errorMsg);
        }

        public bool setWaterInfo(PiProjectEngineering engineering, ref string errorMsg)
        {
            return SetInfo("water", engineering, ref errorMsg);
        }

        /// <summary>
        /// PUTs the engineering to system/piprojectengineering/&lt;major&gt;, for example
        /// ".../structure" for setStructureInfo.
        /// </summary>
        private bool SetInfo(string major, PiProjectEngineering engineering, ref string errorMsg)
        {
            var rep = Send<object>("piprojectengineering/" + major, HttpVerb.PUT, engineering);
            // errorMsg takes the server's msg even on success, and a fixed no-response text when
            // there was no reply.
            errorMsg = rep?.msg ?? "服务器无响应";
            return Succeeded(rep);
        }

        public GeneralRep<object> AddUnit4PiProjectEngineering(string projectId)
        {
            // Sends an empty object, which serialises as "{}", so the POST has a body. A missing
            // reply becomes code "-1", so callers never get null.
            return Send<object>("piprojectengineering/addunit/" + projectId, HttpVerb.POST, new object()) ?? new GeneralRep<object>() { code = "-1" };
        }

        public bool XYSaveGatewaySolution(GatewaySolution gatewaySolution)
        {
            return Succeeded(Send<object>("gatewaysolution", HttpVerb.POST, gatewaySolution));
        }

        public GeneralRep<object> DeleteSolutionsFromWorkFlow(int id)
        {
            var rep = Send<object>("gatewaysolution/" + id, HttpVerb.DELETE);
            // Returns null both on failure and when the server does not answer.
            return Succeeded(rep) ? rep : null;
        }

        public void XYEditGateway(Gateway gateway)
        {
            // The reply is discarded, so callers cannot tell whether the edit succeeded.
            Send<object>("gateway", HttpVerb.PUT, gateway);
        }
    }
}
