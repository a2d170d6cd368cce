/*
 * Saves one new user whose courses are the command-line arguments, then reads every user back with
 * courses loaded eagerly and prints each user's id and course names.
 */
using Entity;
using Entity.Model;
using System;
using System.Data.Entity;
using System.Linq;

namespace Example
    {
    /// <summary>
    /// 示例：添加一个用户及命令行中的课程，再列出每个用户的课程
    /// </summary>
    class Program
        {
        static void Main(string[] args)
            {
            using (var db = new DBEntitys())
                {
                var user = new T_User();
                // No arguments gives a user with no courses.
                foreach (var name in args)
                    user.t_Courses.Add(new T_Courses { CourseName = name });
                db.T_User.Add(user);
                // Ids are assigned on save, so the printout can show the new user's id.
                db.SaveChanges();
                foreach (var u in db.T_User.Include(u => u.t_Courses).ToList())
                    Console.WriteLine("User " + u.Id + ": " + string.Join(", ", u.t_Courses.Select(c => c.CourseName)));
                }
            }
        }
    }
