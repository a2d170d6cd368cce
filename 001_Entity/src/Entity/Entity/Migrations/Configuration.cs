/*
 * Migrations setup for the context: automatic migrations let model changes reach the schema
 * without explicit migration classes, and Seed adds no data.
 */
namespace Entity.Migrations
    {
    using Entity.Model;
    using System.Data.Entity;
    using System.Data.Entity.Migrations;

    internal sealed class Configuration : DbMigrationsConfiguration<DBEntitys>
        {
        public Configuration()
            {
            AutomaticMigrationsEnabled = true;
            }

        protected override void Seed(DBEntitys context)
            {
            }
        }
    }
