/*
 * Plain user account record: identity, type, login credentials, mobile, address and roles as
 * settable properties, with no validation or behaviour of its own.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace QuadaVik.Models.DomainModel
{
    public class tbl_Users
    {
        public int UserID { get; set; }
        public int UserTypeID { get; set; }
        public string Name { get; set; }
        public string UserName { get; set;}
        public string Password { get; set; }
        public long Mobile { get; set; }
        public string Address { get; set; }
        public string Roles { get; set; }

    }
}
