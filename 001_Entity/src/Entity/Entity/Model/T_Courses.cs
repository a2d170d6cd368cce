/*
 * Course entity with a varchar name of up to 50 characters and the inverse side of the user–course
 * many-to-many link.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entity.Model
    {
    /// <summary>
    /// 课程
    /// </summary>
    public class T_Courses
        {
        public T_Courses()
            {
            // An empty set lets code add users to a new course without null checks.
            t_User = new HashSet<T_User>();
            }
        [Key]
        public int Id { get; set; }

        /// <summary>
        /// 课程名称
        /// </summary>
        [MaxLength(50)]
        [Column(TypeName = "varchar")]
        public string CourseName { get; set; }

        public virtual ICollection<T_User> t_User { get; set; }
        }
    }
