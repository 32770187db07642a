// Stand-in for the Entity Framework (EF1/EF4) side of FirebirdClient 2.5's FirebirdClientFactory: the
// DbProviderFactory registered under the invariant name "FirebirdSql.Data.FirebirdClient" that also hands
// out the EF provider services (IServiceProvider). FirebirdClient 10.x dropped those, so this factory
// hands out FirebirdClient 10.3.4's own connections, commands and parameters, and FbEntityProviderServices
// for EF. It is registered as 009 AscentDALSetup registered the real one, in <system.data><DbProviderFactories>
// of the program's .config (see README, Stand-ins).
// Mono's System.Data.Entity ships without its schema resources (CSDL/SSDL/MSL/provider manifest XSDs);
// EntityFramework 6.4.4 carries the same files under the same names, so when the factory is first used it
// hands Mono's System.Data.Entity that assembly for any resource it cannot find in itself.
using System;
using System.Data.Common;
using System.Reflection;
using FirebirdSql.Data.FirebirdClient;

namespace FirebirdEntity
{
    public class FbEntityProviderFactory : DbProviderFactory, IServiceProvider
    {
        public const string InvariantName = "FirebirdSql.Data.FirebirdClient";

        public static readonly FbEntityProviderFactory Instance = new FbEntityProviderFactory();

        /// <summary>EF6 (package EntityFramework 6.4.4, copied beside the program): read for its resources only.</summary>
        private const string SchemaResourcesAssembly = "EntityFramework, Version=6.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

        private static Assembly _SchemaResources;

        static FbEntityProviderFactory()
        {
            AppDomain.CurrentDomain.ResourceResolve += OnResourceResolve;
        }

        private static Assembly OnResourceResolve(object sender, ResolveEventArgs args)
        {
            if (args.Name == null || !args.Name.StartsWith("System.Data.Resources."))
                return null;
            if (_SchemaResources == null)
                _SchemaResources = Assembly.Load(SchemaResourcesAssembly);
            return _SchemaResources.GetManifestResourceInfo(args.Name) != null ? _SchemaResources : null;
        }

        public override bool CanCreateDataSourceEnumerator
        {
            get { return false; }
        }

        public override DbCommand CreateCommand()
        {
            return new FbCommand();
        }

        public override DbCommandBuilder CreateCommandBuilder()
        {
            return new FbCommandBuilder();
        }

        public override DbConnection CreateConnection()
        {
            return new FbConnection();
        }

        public override DbConnectionStringBuilder CreateConnectionStringBuilder()
        {
            return new FbConnectionStringBuilder();
        }

        public override DbDataAdapter CreateDataAdapter()
        {
            return new FbDataAdapter();
        }

        public override DbParameter CreateParameter()
        {
            return new FbParameter();
        }

        public object GetService(Type serviceType)
        {
            if (serviceType == typeof(DbProviderServices))
                return FbEntityProviderServices.Instance;
            return null;
        }
    }
}
