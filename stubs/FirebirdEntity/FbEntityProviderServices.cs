// Stand-in for FirebirdClient 2.5's EF provider services (FirebirdSql.Data.Entity, absent from 10.x):
// what Entity Framework (Mono's System.Data.Entity, EF1/EF4) asks a store provider for. It turns EF's
// command trees (queries, inserts, updates, deletes) into Firebird SQL with FbSqlGenerator and runs them
// as FirebirdClient 10.3.4 commands, and it hands EF the Firebird provider manifest (store types).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Common.CommandTrees;
using System.Data.Metadata.Edm;
using FirebirdSql.Data.FirebirdClient;

namespace FirebirdEntity
{
    /// <summary>
    /// Turns each EF command tree into an FbCommand: FbSqlGenerator.Generate gives the SQL and any
    /// constants it made into parameters, which follow one typed, DBNull-valued parameter per tree
    /// query parameter. FbCommandDefinition keeps that command as a prototype, and CreateCommand
    /// copies its text, type and parameters into a new FbCommand. The manifest token ignores the
    /// connection.
    /// </summary>
    public class FbEntityProviderServices : DbProviderServices
    {
        public static readonly FbEntityProviderServices Instance = new FbEntityProviderServices();

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            List<DbParameter> parameters;
            CommandType commandType;
            string sql = FbSqlGenerator.Generate(commandTree, out parameters, out commandType);

            FbCommand command = new FbCommand(sql);
            command.CommandType = commandType;
            foreach (KeyValuePair<string, TypeUsage> queryParameter in commandTree.Parameters)
                command.Parameters.Add(CreateParameter(queryParameter.Key, queryParameter.Value, null));
            foreach (DbParameter parameter in parameters)
                command.Parameters.Add(parameter);
            return new FbCommandDefinition(command);
        }

        /// <summary>A parameter of the EF type (value set later by EF for query parameters).</summary>
        internal static FbParameter CreateParameter(string name, TypeUsage type, object value)
        {
            FbParameter parameter = new FbParameter();
            parameter.ParameterName = name;
            PrimitiveType primitive = type.EdmType as PrimitiveType;
            if (primitive != null)
            {
                switch (primitive.PrimitiveTypeKind)
                {
                    case PrimitiveTypeKind.Binary: parameter.FbDbType = FbDbType.Binary; break;
                    case PrimitiveTypeKind.Boolean: parameter.FbDbType = FbDbType.Boolean; break;
                    case PrimitiveTypeKind.Byte:
                    case PrimitiveTypeKind.SByte:
                    case PrimitiveTypeKind.Int16: parameter.FbDbType = FbDbType.SmallInt; break;
                    case PrimitiveTypeKind.Int32: parameter.FbDbType = FbDbType.Integer; break;
                    case PrimitiveTypeKind.Int64: parameter.FbDbType = FbDbType.BigInt; break;
                    case PrimitiveTypeKind.Single: parameter.FbDbType = FbDbType.Float; break;
                    case PrimitiveTypeKind.Double: parameter.FbDbType = FbDbType.Double; break;
                    case PrimitiveTypeKind.Decimal: parameter.FbDbType = FbDbType.Decimal; break;
                    case PrimitiveTypeKind.DateTime: parameter.FbDbType = FbDbType.TimeStamp; break;
                    case PrimitiveTypeKind.Time: parameter.FbDbType = FbDbType.Time; break;
                    case PrimitiveTypeKind.Guid: parameter.FbDbType = FbDbType.Guid; break;
                    default: parameter.FbDbType = FbDbType.VarChar; break;
                }
            }
            parameter.Value = value ?? DBNull.Value;
            return parameter;
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return FbEntityProviderManifest.Token;
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return new FbEntityProviderManifest();
        }

        /// <summary>Each command EF runs is a new FirebirdClient command with the generated SQL.</summary>
        private class FbCommandDefinition : DbCommandDefinition
        {
            private readonly FbCommand _Prototype;

            public FbCommandDefinition(FbCommand prototype)
            {
                _Prototype = prototype;
            }

            public override DbCommand CreateCommand()
            {
                FbCommand command = new FbCommand(_Prototype.CommandText);
                command.CommandType = _Prototype.CommandType;
                foreach (FbParameter parameter in _Prototype.Parameters)
                {
                    FbParameter copy = new FbParameter();
                    copy.ParameterName = parameter.ParameterName;
                    copy.FbDbType = parameter.FbDbType;
                    copy.Value = parameter.Value;
                    command.Parameters.Add(copy);
                }
                return command;
            }
        }
    }
}
