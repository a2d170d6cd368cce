/*
 * Entity Framework context exposing users and courses, and mapping their many-to-many link to a
 * User_Course join table keyed by UserId and CourseId.
 */
using Entity.Migrations;
using Entity.Model;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Configuration;

namespace Entity
    {
    public class DBEntitys: DbContext
        {
        public DBEntitys() : base("DBEntities")
            {
            // With lazy loading off, related users or courses load only when explicitly included;
            // the connection-string constructor keeps Entity Framework's default.
            this.Configuration.LazyLoadingEnabled = false;
            }

        public DBEntitys(string ConnStr) : base(ConnStr)
            {

            }

        public virtual DbSet<T_User> T_User { get; set; }
        public virtual DbSet<T_Courses> T_Courses { get; set; }



        #region 多对多
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
            {
            modelBuilder.Entity<T_User>().HasMany<T_Courses>(a => a.t_Courses).WithMany(a => a.t_User).Map(a => {
                a.MapLeftKey("UserId");
                a.MapRightKey("CourseId");
                a.ToTable("User_Course");
                }
            );
            }
        #endregion
        }
    }
