/*
 * Entity model for a user keyed by Id, with a navigation collection of its courses.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Entity.Model
    {
    /// <summary>
    /// 用户
    /// </summary>
    public class T_User
        {
        public T_User()
            {
            // Starts empty, so courses can be added before the user is saved.
            t_Courses = new HashSet<T_Courses>();
            }
        [Key]
        public int Id { get; set; }

        public virtual ICollection<T_Courses> t_Courses { get; set; }
        }
    }
