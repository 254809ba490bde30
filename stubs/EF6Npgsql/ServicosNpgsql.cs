// Stand-in for an EF6 provider for PostgreSQL (EntityFramework6.Npgsql is not served here), registered for the
// invariant name Npgsql: translates the command trees the DAL produces into SQL and hands on to Npgsql.
using System;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using Npgsql;
using NpgsqlTypes;

namespace EF6Npgsql
{
    public sealed class ServicosNpgsql : DbProviderServices
    {
        public static readonly ServicosNpgsql Instance = new ServicosNpgsql();

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            // The connection is ignored and one fixed token is returned, whereas the real
            // EntityFramework6.Npgsql provider builds its token from the server version it reads
            // through the connection.
            return ManifestoNpgsql.Token;
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return new ManifestoNpgsql();
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var comando = new NpgsqlCommand();
            var gerador = new GeradorSql(comando);
            comando.CommandText = gerador.Gerar(commandTree);
            foreach (var parametro in commandTree.Parameters)
                comando.Parameters.Add(new NpgsqlParameter(parametro.Key, TipoNpgsql(parametro.Value)));
            return new DefinicaoComando(comando);
        }

        protected override void SetDbParameterValue(DbParameter parameter, TypeUsage parameterType, object value)
        {
            parameter.Value = ValorBanco(value);
        }

        internal static object ValorBanco(object valor)
        {
            if (valor is Enum)
                return Convert.ChangeType(valor, Enum.GetUnderlyingType(valor.GetType()));
            return valor ?? DBNull.Value;
        }

        internal static NpgsqlDbType TipoNpgsql(TypeUsage tipo)
        {
            var primitivo = tipo.EdmType as PrimitiveType;
            if (primitivo == null)
                throw new NotSupportedException("Tipo de parâmetro não suportado: " + tipo);
            switch (primitivo.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Boolean: return NpgsqlDbType.Boolean;
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.SByte:
                case PrimitiveTypeKind.Int16: return NpgsqlDbType.Smallint;
                case PrimitiveTypeKind.Int32: return NpgsqlDbType.Integer;
                case PrimitiveTypeKind.Int64: return NpgsqlDbType.Bigint;
                case PrimitiveTypeKind.Decimal: return NpgsqlDbType.Numeric;
                case PrimitiveTypeKind.Single: return NpgsqlDbType.Real;
                case PrimitiveTypeKind.Double: return NpgsqlDbType.Double;
                case PrimitiveTypeKind.DateTime: return NpgsqlDbType.Timestamp;
                case PrimitiveTypeKind.DateTimeOffset: return NpgsqlDbType.TimestampTz;
                case PrimitiveTypeKind.Time: return NpgsqlDbType.Time;
                case PrimitiveTypeKind.Binary: return NpgsqlDbType.Bytea;
                case PrimitiveTypeKind.Guid: return NpgsqlDbType.Uuid;
                default: return NpgsqlDbType.Text;
            }
        }

        /// <summary>Each use of a command definition gets a fresh copy of the command with its parameters.</summary>
        private sealed class DefinicaoComando : DbCommandDefinition
        {
            private readonly NpgsqlCommand prototipo;

            public DefinicaoComando(NpgsqlCommand prototipo)
            {
                this.prototipo = prototipo;
            }

            public override DbCommand CreateCommand()
            {
                var comando = new NpgsqlCommand(prototipo.CommandText);
                foreach (NpgsqlParameter p in prototipo.Parameters)
                    comando.Parameters.Add(new NpgsqlParameter(p.ParameterName, p.NpgsqlDbType) { Value = p.Value });
                return comando;
            }
        }
    }
}
