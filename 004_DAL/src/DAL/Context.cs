/*
 * An Entity Framework 6 context whose model is built at runtime. The static constructor turns off
 * database initialization and registers a command interceptor once per process. The constructors
 * choose the connection, and OnModelCreating adds every IMapping class in this assembly as a model
 * configuration.
 */
using DAL.Base;
using DAL.Mapping.Base;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Infrastructure.Interception;
using System.Linq;
using System.Reflection;

namespace DAL {
    public class Context : DbContext
    {
        static Context()
        {
            Database.SetInitializer<Context>(null);
            DbInterception.Add(new EFCommandInterceptor());
        }

        public Context() : base("Name=Context")
        {
            this.Configuration.LazyLoadingEnabled = false;
        }

        /// <summary>
        /// A bare name such as "X" becomes "Name=X", so it must exist among the configuration's
        /// connection strings.
        /// </summary>
        public Context(string NameConnectionString) : base(NameConnectionString.StartsWith("Name=")? NameConnectionString : "Name=" + NameConnectionString)
        {
            this.Configuration.LazyLoadingEnabled = false;
        }

        public Context(DbConnection DbConn) : base(DbConn, true)
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            List<Type> dynamics = Assembly.GetExecutingAssembly().GetTypes().Where(x => x.IsClass && typeof(IMapping).IsAssignableFrom(x)).ToList();

            for ( int i = 0; i < dynamics.Count; i++ )
            {
                // dynamic lets Add bind at runtime to the overload for the instance's actual
                // configuration type, and each mapping type needs a public parameterless
                // constructor.
                dynamic ww = Activator.CreateInstance(dynamics[i]);
                modelBuilder.Configurations.Add(ww);
            }
        }
    }
}
