/*
 * Keeps one process-wide WorkflowCacheManager that holds the dictionary rows and user rows fetched
 * through WorkflowHelper. Each list is requested on its first call and then returned again with no
 * refresh.
 */
using System.Collections.Generic;
using Authen.V3.WorkflowRESTAPI;

namespace Authen.V3
{
    public class WorkflowCacheManager
    {
        private static WorkflowCacheManager _cacheManager =null;
        private static readonly object _locker = new object();

        public static WorkflowCacheManager Instance {
            get {

                // Taking the lock on every read makes sure only one instance is ever created, even
                // when threads race on first access.
                lock (_locker)
                {
                    if (_cacheManager == null)
                    {
                        _cacheManager = new WorkflowCacheManager();
                    }

                    return _cacheManager;
                }
            }
        }

        private WorkflowCacheManager()
        {
        }

        private List<SysDictData> _cacheSysDictData;
        public List<SysDictData> GetAllSysDictData() {

            // If the fetched rows come back null, this check fails again, so the next call repeats
            // the request.
            if (_cacheSysDictData == null)
            {
                _cacheSysDictData = WorkflowHelper.Instance.GetAllSysDictData().rows;
            }

            return _cacheSysDictData;
        }

        private List<SysUserDto> _cacheSysUserData;
        public List<SysUserDto> GetAllUserData()
        {

            if (_cacheSysUserData == null)
            {
                _cacheSysUserData = WorkflowHelper.Instance.GetAllUsers().rows;
            }

            return _cacheSysUserData;
        }
    }
}
