/*
 * Holds the signed-in user, company, project and lookup lists in static fields that every caller
 * in the process shares, and fills them from server calls in ServerArgs, WorkflowHelper and the
 * download services. A login method runs first and sets loginUser, userInfo, staff and companyInfo
 * together. GetRoot must succeed before DownloadTempFile, which builds URLs from root. The project
 * methods form a cache chain: GetProDetail relies on GetListProjects and GetProject, and each one
 * fetches only when its cached value is missing or stale. Most methods catch all exceptions and
 * then return false or an empty string, or show a message box.
 */
using Authen.V2;
using Authen.V2.Service;
using Authen.V3;
using Authen.V3.WorkflowRESTAPI;
using Newtonsoft.Json;
using Authen.RESTAPI;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Authen
{
	public class Cmds
	{
		/// <summary>
		/// Only GetUser4DesignMan and GetUser set this to a server value; GetUser4XY resets it to
		/// an empty Company, so code that reads Mark should expect that case.
		/// </summary>
		public static Company companyInfo = new Company();

		/// <summary>
		/// Starts non-null, which GetUser depends on when it carries over the previous Logged flag.
		/// </summary>
		public static UserLoginInfo loginUser = new UserLoginInfo();

		public static UserProfile userInfo = new UserProfile();

		public static UserProfile.User staff = new UserProfile.User();

		/// <summary>
		/// GetUser4XY empties this list because a workflow-platform user has no user list from
		/// ServerArgs.
		/// </summary>
		public static List<UserProfile> listUsers = new List<UserProfile>();

		public static ApiRoot root = new ApiRoot();

		public static SaveInfo si = new SaveInfo();

		public static string defaultSubject = string.Empty;

		public static List<Project> listProjects = null;

		public static Project project = null;

		// 存储任务书集合
		public static List<XYAssignment> listAssignments = null;

		// 存储任务书
		public static Authen.V3.WorkflowRESTAPI.XYAssignment assignment = null;

		public static List<RFDoor> allDoors = new List<RFDoor>();

		public static ProjectParams projectParams = null;

		public static ProjectDetail projectDetail = null;

		/// <summary>
		/// Stores the result even when it is null, so a failed call also clears any earlier root.
		/// </summary>
		public static bool GetRoot(string token)
		{
			Cmds.root = ServerArgs.GetApiRoot(token);
			return Cmds.root != null;
		}

		/// <summary>
		/// Returns true for every argument, so callers never see a denial.
		/// </summary>
		public static bool CheckPower(ServerArgs.SydaNor power)
		{
			// 屏蔽权限
			return true;
		}

		// 获取用户信息
		public static void GetUser4XY(Authen.V3.WorkflowRESTAPI.SysUserDto sysUser)
		{
			listUsers = new List<UserProfile>();
			// Builds a minimal profile that holds only the user name and an empty
			// LoginUserResponse, so no token is available after this login path.
			loginUser = new UserLoginInfo
			{
				Logged = true,
				UserProfile = new UserProfile
				{
					UserBase = new UserProfile.User()
					{
						User_name = sysUser.userName
					}
				},
				LoginInfoDetails = new LoginUserResponse(),
			};
			loginUser.UserProfile.Company = "[协奕平台用户]";
			userInfo = loginUser.UserProfile;
			staff = userInfo.UserBase;
			companyInfo = new Company();
		}
		public static void GetUser4DesignMan(LoginUserResponse loginInfo, string email, string pwd)
		{
			listUsers = ServerArgs.GetUsers(loginInfo.Token);
			UserProfile UserResponse = ServerArgs.GetUser(loginInfo.Token, loginInfo.UserId);
			loginUser = new UserLoginInfo
			{
				Logged = true,
				UserProfile = UserResponse,
				LoginInfoDetails = loginInfo
			};
			loginUser.UserProfile.Company = ServerArgs.companyName;
			userInfo = loginUser.UserProfile;
			staff = (userInfo.UserBase);
			companyInfo = (ServerArgs.GetCompany().FirstOrDefault<Company>());
		}
		public static void GetUser(LoginUserResponse loginInfo, string email, string pwd)
		{
			listUsers = ServerArgs.GetUsers(loginInfo.Token);
			UserProfile UserResponse = ServerArgs.GetUser(loginInfo.Token, loginInfo.UserId);
			// Sets WorkLogged and keeps the Logged value from the previous loginUser, so an
			// earlier GetUser4DesignMan login stays marked as logged in.
			loginUser = new UserLoginInfo
			{
				WorkLogged = true,
				Logged = (loginUser == null) ? false : loginUser.Logged,
				UserProfile = UserResponse,
				LoginInfoDetails = loginInfo
			};
			loginUser.UserProfile.Company = ServerArgs.companyName;
			userInfo = loginUser.UserProfile;
			staff = (userInfo.UserBase);
			companyInfo = (ServerArgs.GetCompany().FirstOrDefault<Company>());
		}

		public static void GetDefaultInfo()
		{
			try
			{
				// Replaces the whole SaveInfo, so any lists that GetElseInfo loaded earlier are
				// dropped; if a fetch throws, the previous si is left unchanged.
				Cmds.si = new SaveInfo
				{
					ListDataSubjects = (ServerArgs.GetSubjects().OrderBy((Subject d) => d.Pk)).ToList<Subject>(),
					ListDataStages = (ServerArgs.GetDesignStages().OrderBy((DesignStage d) => d.Rank)).ToList<DesignStage>()
				};
			}
			catch
			{
			}
		}

		public static void GetElseInfo()
		{
			// Refetches all four lists when any one of them is null; if a fetch throws partway,
			// the lists assigned before it keep their new values.
			if (Cmds.si.ListDataComboes == null || Cmds.si.ListDataFunctions == null || Cmds.si.ListDataRooms == null || Cmds.si.ListDataSeries == null)
			{
				try
				{
					Cmds.si.ListDataComboes = ServerArgs.GetComboes().OrderBy((Comboe d) => d.Combo_code).ToList<Comboe>();
					Cmds.si.ListDataFunctions = ServerArgs.GetFunctions().OrderBy((Function d) => d.Func_code).ToList<Function>();
					Cmds.si.ListDataRooms = ServerArgs.GetRooms().OrderBy((Room d) => d.Room_code).ToList<Room>();
					Cmds.si.ListDataSeries = ServerArgs.GetSeries().OrderBy((Serie d) => d.Series_code).ToList<Serie>();
				}
				catch
				{
				}
			}
		}

		public static void GetProDetail(string projectSlug)
		{
			// 当“项目详细信息”为空 或者 “当前项目详细信息Slug” 与 “选中的项目Slug” 不同时进行更新
			if (Cmds.projectDetail == null || Cmds.projectDetail.Slug != projectSlug)
			{
				// Each condition tries its cached value first and only calls the fetch method when
				// the cache cannot serve the request; if either step fails, projectDetail keeps
				// its old value.
				if (Cmds.listProjects != null || Cmds.GetListProjects())
				{
					if ((Cmds.project != null && Cmds.project.Slug == projectSlug) || Cmds.GetProject(projectSlug))
					{
						Cmds.projectDetail = ServerArgs.GetProjectDetail(Cmds.project);
					}
				}
			}
		}

		public static bool GetListProjects()
		{
			try
			{
				// The list is fetched once and then cached; nothing here clears it, so it is
				// refreshed only when other code sets listProjects to null.
				if (Cmds.listProjects == null)
				{
					Cmds.listProjects = ServerArgs.GetProjects();
				}
				if (Cmds.listProjects != null)
				{
					return true;
				}
			}
			catch
			{
				MessageBox.Show("获取项目列表失败！");
			}
			return false;
		}

		// 任务书集合
		public static bool GetListAssignments()
		{
			TableDataInfo<XYAssignment> assignmentList = null;
			List<XYAssignment> reslist = new List<XYAssignment>();
			try
			{
				// A cached non-empty list is kept and assignmentList stays null, so the method
				// returns true without calling the workflow service.
				if (Cmds.listAssignments == null || Cmds.listAssignments.Count() == 0)
				{
					assignmentList = WorkflowHelper.Instance.GetAssignmentsFromWorkFlow();
				}
				if (assignmentList != null)
				{
					foreach (var item in assignmentList.rows)
					{
						reslist.Add(item);
					}
					// Replaces the cache only when the service returned a result; a null result
					// leaves an earlier empty list in place, and the method still returns true.
					Cmds.listAssignments = reslist;
				}
				if (Cmds.listAssignments != null)
				{
					return true;
				}
			}
			catch
			{
				MessageBox.Show("获取任务书列表失败！");
			}
			return false;
		}

		public static bool GetProject(string projectSlug)
		{
			try
			{
				if (Cmds.GetListProjects())
				{
					// Sets project to null when no slug matches, so a failed lookup clears the
					// previous selection.
					Cmds.project = Cmds.listProjects.Where((Project p) => p.Slug == projectSlug).FirstOrDefault<Project>();
					if (Cmds.project != null)
					{
						return true;
					}
				}
			}
			catch
			{
				MessageBox.Show("获取项目失败！");
			}
			return false;
		}

		public static bool UpdateProjectDetail()
		{
			try
			{
				if (Cmds.project != null)
				{
					Cmds.projectDetail = ServerArgs.GetProjectDetail(Cmds.project);
					if (Cmds.projectDetail != null)
					{
						return true;
					}
				}
			}
			catch
			{
				MessageBox.Show("获取项目详细信息失败！");
			}
			return false;
		}

		public static string GetFileTempName(string fileName, string filePath, string conditionUsage = null, string conditionDescription = null)
		{
			try
			{
				using (FrameDBDataContext db = new FrameDBDataContext(ServerArgs.GetConnectionString()))
				{
					if (!Directory.Exists(filePath))
					{
						Directory.CreateDirectory(filePath);
					}
					tFile fileData = null;
					// Tries rows for the current company first, then rows flagged IsGeneral; with
					// no usage given, the first row with a matching file name is used, whatever
					// its company.
					if (conditionUsage != null && conditionDescription != null)
					{
						fileData = (from f in db.tFiles
							where f.FileName == Path.GetFileName(fileName) && f.Usage == conditionUsage && f.Description == conditionDescription && f.Company.Contains(ServerArgs.companyName)
							select f).FirstOrDefault<tFile>();
						if (fileData == null)
						{
							fileData = (from f in db.tFiles
								where f.FileName == Path.GetFileName(fileName) && f.Usage == conditionUsage && f.Description == conditionDescription && f.IsGeneral
								select f).FirstOrDefault<tFile>();
						}
					}
					else if (conditionUsage != null)
					{
						fileData = (from f in db.tFiles
							where f.FileName == Path.GetFileName(fileName) && f.Usage == conditionUsage && f.Company.Contains(ServerArgs.companyName)
							select f).FirstOrDefault<tFile>();
						if (fileData == null)
						{
							fileData = (from f in db.tFiles
								where f.FileName == Path.GetFileName(fileName) && f.Usage == conditionUsage && f.IsGeneral
								select f).FirstOrDefault<tFile>();
						}
					}
					else
					{
						fileData = (from f in db.tFiles
							where f.FileName == Path.GetFileName(fileName)
							select f).FirstOrDefault<tFile>();
					}
					if (fileData != null)
					{
						// Only the file name of a system temp file is reused, so every call writes
						// to a new file name inside filePath.
						string newFilePath = Path.Combine(filePath, Path.GetFileName(Path.GetTempFileName()));
						File.WriteAllBytes(newFilePath, fileData.FileContent.ToArray());
						return newFilePath;
					}
					// An empty string means either no matching row or an error, since the catch
					// below returns the same value.
					return string.Empty;
				}
			}
			catch
			{
				return string.Empty;
			}
		}

		public static bool DownloadFile(string fileName, string folderName, out string fileFullName)
		{
			BaseService service = new BaseService();
			fileFullName = service.Download(fileName, folderName);
			return fileFullName != string.Empty;
		}

		/// <summary>
		/// Stops at the first failed download and returns false; entries added before that stay in
		/// dicFiles. A name that is already present keeps its first path, but it is still
		/// downloaded again.
		/// </summary>
		public static bool DownloadListFile(string folderName, ref Dictionary<string, string> dicFiles, params string[] fileNames)
		{
			SealService service = new SealService();
			foreach (var item in fileNames)
			{
				string DownloadFile = service.DownloadSeal(item, folderName);
				if (DownloadFile != string.Empty)
				{
					if (!dicFiles.ContainsKey(item))
					{
						dicFiles.Add(item, DownloadFile);
					}
				}
				else
				{
					return false;
				}
			}
			return true;
		}

		public static List<FileData> GetFileDatas(string toolName, string[] mark, object usage = null, object desc = null)
		{
			// Comment must split on '_' into at least three parts; for example "M1_U_D" has mark
			// "M1", usage "U" and description "D", and passes when "M1" is in mark.
			List<FileData> listFileDatas = ServerArgs.GetFileDatas().Where((FileData d) => d.Tool == toolName).Where((FileData d) => d.Comment.Split(new char[]
			{
				'_'
			}).Count<string>() > 2).Where((FileData d) => mark.Contains(d.Comment.Split(new char[]
			{
				'_'
			})[0])).ToList<FileData>();
			if (usage != null)
			{
				listFileDatas = listFileDatas.Where((FileData d) => d.Comment.Split(new char[]
				{
					'_'
				})[1] == usage.ToString()).ToList<FileData>();
				// The description filter is applied only together with a usage filter; a desc with
				// a null usage is ignored.
				if (desc != null)
				{
					// 过滤描述信息
					listFileDatas = listFileDatas.Where((FileData d) => d.Comment.Split(new char[]
					{
						'_'
					})[2] == desc.ToString()).ToList<FileData>();
				}
			}
			return listFileDatas;
		}

		public static List<FileData> GetFileDatas(ServerArgs.SydaNor tool, object usage = null, object desc = null)
		{
			// Maps the tool to its name through dicUserPower and filters by the company marks from
			// the last login, so a login method must run first.
			return Cmds.GetFileDatas(ServerArgs.dicUserPower[tool], companyInfo.Mark, usage, desc);
		}

		public static bool DownloadTempFile(string path, string title, out string tempFile, List<FileData> fileDatas)
		{
			tempFile = string.Empty;
			if (!Directory.Exists(path))
			{
				Directory.CreateDirectory(path);
			}
			string newFilePath = Path.Combine(path, Path.GetFileName(Path.GetTempFileName()));
			try
			{
				FileData fileData = fileDatas.Where((FileData d) => d.Title == title).FirstOrDefault<FileData>();
				// The URL is built as root.DataPath + Uuid + "/url/", so GetRoot must have
				// succeeded; only the first FileData with the given title is tried.
				if (fileData != null && RESTClient.DownLoadFile(ServerArgs.GetFileUrl(root.DataPath + fileData.Uuid + "/url/"), newFilePath))
				{
					tempFile = newFilePath;
					return true;
				}
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// Deletes the folder and all its contents; any failure, such as a locked file, is ignored.
		/// </summary>
		public static void DeleteTempFolder(string filePath)
		{
			try
			{
				if (Directory.Exists(filePath))
				{
					Directory.Delete(filePath, true);
				}
			}
			catch
			{
			}
		}
	}
}
