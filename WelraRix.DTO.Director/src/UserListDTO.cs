/*
 * Holds a list of users with server code, user code, name, login time and online flag. Unlike the
 * other top-level DTOs here it does not derive from BaseDTO, so it cannot go where a BaseDTO is
 * expected.
 */
using System;
using System.Collections.Generic;
using WelraRix.DTO.Public;

namespace WelraRix.DTO.Director
{
    public class UserListDTO
    {
        public UserListDTO()
        {
            Users = new List<User>();
        }

        public List<User> Users { get; set; }

        public class User
        {
            public string IbisServerCode { get; set; }
            public string UserCode { get; set; }
            public string UserName { get; set; }
            public DateTime LoginTime { get; set; }
            public Boolean IsOnline { get; set; }
        }
    }
}
