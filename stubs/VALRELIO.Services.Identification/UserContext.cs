// Stand-in for the sign-in service's user context (VALRELIO.Services.Identification, not rebuilt).
// Whatever signs a user in stores one in the ASP.NET session under "VALRELIO.SessionContext".
namespace VALRELIO.Services.Identification.Context
{
    using System;

    /// <summary>
    /// The signed-in user and the user's department.
    /// </summary>
    [Serializable]
    public class UserContext
    {
        public string UserID { get; set; }

        public string UserName { get; set; }

        public string UserCode { get; set; }

        public string DeptId { get; set; }

        public string DeptName { get; set; }

        public string DeptFullName { get; set; }

        public string GetDeptId()
        {
            return this.DeptId;
        }

        public string GetDeptName()
        {
            return this.DeptName;
        }

        public string GetDeptFullName()
        {
            return this.DeptFullName;
        }
    }
}
