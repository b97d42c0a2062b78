using Authen.V3.WorkflowRESTAPI;
using System.Collections.Generic;

namespace PririTro.Common.Components
{
    /// <summary>
    /// Treats users as equal when their userId values match.
    /// </summary>
    public class SysUserDtoCompare : IEqualityComparer<SysUserDto>
    {
        public bool Equals(SysUserDto x, SysUserDto y)
        {
            //Check whether any of the compared objects is null.
            if (ReferenceEquals(x, null) || ReferenceEquals(y, null))
                return false;

            //Check whether the users' ids are equal.
            return x.userId.Equals(y.userId);
        }

        public int GetHashCode(SysUserDto obj)
        {
            // Consistent with Equals because both use only userId.
            return obj.userId.GetHashCode();
        }
    }
}
