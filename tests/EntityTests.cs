/*
 * Checks the Entity model against a new SQLite file for each test: one saves a user with two
 * courses and reads them back, the other expects validation to refuse a 51-character course name;
 * both run only on x86-64.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Entity;
using Entity.Model;
using Xunit;

namespace Tests
{
    public class X64FactAttribute : FactAttribute
    {
        public X64FactAttribute()
        {
            // Setting Skip makes xUnit report the test as skipped instead of running it.
            if (RuntimeInformation.ProcessArchitecture != Architecture.X64) Skip = "SQLite's EF6 engine ships for x86-64 only";
        }
    }

    public class EntityTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own new database file.
        /// </summary>
        private readonly string connectionString = "Data Source=" + Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");

        [X64Fact]
        public void UserIsReadBackWithBothCourses()
        {
            using (var db = new DBEntitys(connectionString))
            {
                var user = new T_User();
                user.t_Courses.Add(new T_Courses { CourseName = "Math" });
                user.t_Courses.Add(new T_Courses { CourseName = "Art" });
                db.T_User.Add(user);
                db.SaveChanges();
            }
            // A second context makes the read go to the database rather than to objects the first
            // context still tracks.
            using (var db = new DBEntitys(connectionString))
            {
                var user = db.T_User.Include(u => u.t_Courses).Single();
                Assert.Equal(new[] { "Art", "Math" }, user.t_Courses.Select(c => c.CourseName).OrderBy(name => name));
            }
        }

        [X64Fact]
        public void CourseNameOverFiftyIsRefused()
        {
            using (var db = new DBEntitys(connectionString))
            {
                var user = new T_User();
                user.t_Courses.Add(new T_Courses { CourseName = new string('x', 51) });
                db.T_User.Add(user);
                Assert.Throws<DbEntityValidationException>(() => db.SaveChanges());
            }
        }
    }
}
