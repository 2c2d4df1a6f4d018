/*
 * Tests the user business layer: registration defaults and salted password storage, and login
 * against both salted and older stored passwords. It also covers lookups, updates, removal, and
 * paged listing and counting by status. Each test registers users built by NewUser inside Site.Run
 * on emptied tables and returns what it read for assertion outside.
 */
using System;
using System.Collections.Generic;
using SYVIREX.Entity;
using SYVIREX.Factory;
using SYVIREX.IBLL;
using Xunit;

namespace SYVIREX.Tests
{
    public class UserTests
    {
        /// <summary>
        /// Every user gets the same password, so stored values can be compared across users, and
        /// the age of 20 lets the register test check that Age is kept.
        /// </summary>
        internal static UserInfo NewUser(string name)
        {
            UserInfo user = new UserInfo();
            user.Name = name;
            user.Password = "secret";
            user.Email = name + "@example.com";
            user.Age = 20;
            return user;
        }

        /// <summary>
        /// Register sets the status to 注册会员, the state to 正常, the points to zero and Date to the
        /// current time, and stores the password as a 48-character value.
        /// </summary>
        [Fact]
        public void RegisterSetsTheNewUsersDefaultsAndSavesItsLogin()
        {
            object[] result = Site.Run(() =>
            {
                IUserBLL users = BLLFactory.CreateUserBLL();
                DateTime before = DateTime.Now.AddSeconds(-1);
                bool registered = users.Register(NewUser("alice"));
                users.Register(NewUser("bob"));
                return new object[] { registered, users.GetByName("alice"), before, users.GetByName("bob").Password };
            });

            UserInfo user = (UserInfo)result[1];
            Assert.True((bool)result[0]);
            Assert.Equal("alice", user.Name);
            // Salted: the same password is stored differently for each user, and not as its MD5.
            Assert.Equal(48, user.Password.Length);
            Assert.NotEqual(result[3], user.Password);
            Assert.Equal("注册会员", user.Status);
            Assert.Equal("正常", user.State);
            Assert.Equal(0, user.Point);
            Assert.Equal(20, user.Age);
            Assert.Equal("alice@example.com", user.Email);
            Assert.InRange(user.Date, (DateTime)result[2], DateTime.Now);
        }

        /// <summary>
        /// carol's stored password is replaced through UpdateInformation, which writes Password as
        /// given. Login still accepts her right password in that older form and rejects a wrong
        /// one, and an unknown name gives null.
        /// </summary>
        [Fact]
        public void LoginNeedsTheRightPassword()
        {
            UserInfo[] result = Site.Run(() =>
            {
                IUserBLL users = BLLFactory.CreateUserBLL();
                users.Register(NewUser("alice"));
                users.Register(NewUser("carol"));
                UserInfo carol = users.GetByName("carol");
                carol.Password = "5EF50BDFAEBA5BE9DABDC9804099A663";  // stored as MD5 before salting
                users.UpdateInformation(carol);
                return new UserInfo[] { users.Login("alice", "secret"), users.Login("alice", "wrong"), users.Login("bob", "secret"),
                    users.Login("carol", "secret"), users.Login("carol", "wrong") };
            });

            Assert.Equal("alice", result[0].Name);
            Assert.Null(result[1]);
            Assert.Null(result[2]);
            Assert.Equal("carol", result[3].Name);
            Assert.Null(result[4]);
        }

        /// <summary>
        /// A missing name and a missing ID both give null.
        /// </summary>
        [Fact]
        public void LookUpByIdAndByName()
        {
            UserInfo[] result = Site.Run(() =>
            {
                IUserBLL users = BLLFactory.CreateUserBLL();
                users.Register(NewUser("alice"));
                users.Register(NewUser("bob"));
                UserInfo bob = users.GetByName("bob");
                return new UserInfo[] { bob, users.GetByID(bob.ID), users.GetByName("carol"), users.GetByID(bob.ID + 100) };
            });

            Assert.Equal("bob", result[0].Name);
            Assert.Equal("bob", result[1].Name);
            Assert.Equal("bob@example.com", result[1].Email);
            Assert.Null(result[2]);
            Assert.Null(result[3]);
        }

        /// <summary>
        /// After a rename the old name finds nothing, a null Age is stored as null and Point is
        /// written as set. The stored password equals the value loaded earlier, so
        /// UpdateInformation does not hash it again.
        /// </summary>
        [Fact]
        public void UpdateInformationWritesTheUserAndItsLogin()
        {
            UserInfo[] result = Site.Run(() =>
            {
                IUserBLL users = BLLFactory.CreateUserBLL();
                users.Register(NewUser("alice"));
                UserInfo user = users.GetByName("alice");
                user.Name = "alicia";
                user.Email = "alicia@example.com";
                user.Age = null;
                user.Point = 7;
                users.UpdateInformation(user);
                return new UserInfo[] { users.GetByName("alice"), users.GetByName("alicia"), user };
            });

            Assert.Null(result[0]);
            Assert.Equal("alicia@example.com", result[1].Email);
            Assert.Null(result[1].Age);
            Assert.Equal(7, result[1].Point);
            Assert.Equal(result[2].Password, result[1].Password);
        }

        /// <summary>
        /// After removal the user and its login are both gone, so Login fails and one user remains.
        /// Registering the same name again gives a new ID, because the identity sequence does not
        /// reuse the old one.
        /// </summary>
        [Fact]
        public void RemoveDeletesTheUserAndItsLogin()
        {
            object[] result = Site.Run(() =>
            {
                IUserBLL users = BLLFactory.CreateUserBLL();
                users.Register(NewUser("alice"));
                users.Register(NewUser("bob"));
                int id = users.GetByName("alice").ID;
                bool removed = users.Remove(id);
                object[] removal = { removed, users.GetByID(id), users.Login("alice", "secret"), users.GetCount(null) };
                users.Register(NewUser("alice"));
                return new object[] { removal, users.GetByName("alice").ID != id };
            });

            object[] afterRemove = (object[])result[0];
            Assert.True((bool)afterRemove[0]);
            Assert.Null(afterRemove[1]);
            Assert.Null(afterRemove[2]);
            Assert.Equal(1, afterRemove[3]);
            Assert.True((bool)result[1]);
        }

        /// <summary>
        /// A 51-character name makes Register return false, and no user is counted afterwards.
        /// </summary>
        [Fact]
        public void RegisterThatFailsLeavesNoUser()
        {
            object[] result = Site.Run(() =>
            {
                IUserBLL users = BLLFactory.CreateUserBLL();
                bool registered = users.Register(NewUser(new string('a', 51)));
                return new object[] { registered, users.GetCount(null) };
            });

            Assert.False((bool)result[0]);
            Assert.Equal(0, result[1]);
        }

        /// <summary>
        /// dave becomes 版主, so 注册会员 covers alice, bob and carol, listed newest first: page 1 of
        /// size 2 is carol and bob, and page 2 is alice. GetCount(null) counts users of every
        /// status.
        /// </summary>
        [Fact]
        public void ListAndCountUsersByStatus()
        {
            object[] result = Site.Run(() =>
            {
                IUserBLL users = BLLFactory.CreateUserBLL();
                foreach (string name in new string[] { "alice", "bob", "carol", "dave" })
                {
                    users.Register(NewUser(name));
                }
                UserInfo dave = users.GetByName("dave");
                dave.Status = "版主";
                users.UpdateInformation(dave);
                return new object[] {
                    users.GetByStatusAndPage("注册会员", 1, 2), users.GetByStatusAndPage("注册会员", 2, 2),
                    users.GetCount(null), users.GetCount("注册会员"), users.GetCount("版主") };
            });

            Assert.Equal(new string[] { "carol", "bob" }, Names((IList<UserInfo>)result[0]));
            Assert.Equal(new string[] { "alice" }, Names((IList<UserInfo>)result[1]));
            Assert.Equal(4, result[2]);
            Assert.Equal(3, result[3]);
            Assert.Equal(1, result[4]);
        }

        /// <summary>
        /// Keeps the names in list order so the paging order can be compared.
        /// </summary>
        private static string[] Names(IList<UserInfo> users)
        {
            List<string> names = new List<string>();
            foreach (UserInfo user in users) names.Add(user.Name);
            return names.ToArray();
        }
    }
}
