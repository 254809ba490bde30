// Stand-in for an EF6 provider for PostgreSQL: the store types and their mapping to the EDM types.
using System;
using System.Data.Entity.Core;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Metadata.Edm;
using System.IO;
using System.Xml;

namespace EF6Npgsql
{
    public sealed class ManifestoNpgsql : DbXmlEnabledProviderManifest
    {
        public const string Token = "9.5";

        private const string Xml = @"<?xml version='1.0' encoding='utf-8'?>
<ProviderManifest Namespace='Npgsql' xmlns='http://schemas.microsoft.com/ado/2006/04/edm/providermanifest'>
  <Types>
    <Type Name='bool' PrimitiveTypeKind='Boolean' />
    <Type Name='int2' PrimitiveTypeKind='Int16' />
    <Type Name='int4' PrimitiveTypeKind='Int32' />
    <Type Name='int8' PrimitiveTypeKind='Int64' />
    <Type Name='float4' PrimitiveTypeKind='Single' />
    <Type Name='float8' PrimitiveTypeKind='Double' />
    <Type Name='numeric' PrimitiveTypeKind='Decimal'>
      <FacetDescriptions>
        <Precision Minimum='1' Maximum='1000' DefaultValue='28' Constant='false' />
        <Scale Minimum='0' Maximum='1000' DefaultValue='10' Constant='false' />
      </FacetDescriptions>
    </Type>
    <Type Name='text' PrimitiveTypeKind='String'>
      <FacetDescriptions>
        <MaxLength DefaultValue='1073741823' Constant='true' />
        <Unicode DefaultValue='true' Constant='true' />
        <FixedLength DefaultValue='false' Constant='true' />
      </FacetDescriptions>
    </Type>
    <Type Name='varchar' PrimitiveTypeKind='String'>
      <FacetDescriptions>
        <MaxLength Minimum='1' Maximum='10485760' DefaultValue='10485760' Constant='false' />
        <Unicode DefaultValue='true' Constant='true' />
        <FixedLength DefaultValue='false' Constant='true' />
      </FacetDescriptions>
    </Type>
    <Type Name='bytea' PrimitiveTypeKind='Binary'>
      <FacetDescriptions>
        <MaxLength DefaultValue='1073741823' Constant='true' />
        <FixedLength DefaultValue='false' Constant='true' />
      </FacetDescriptions>
    </Type>
    <Type Name='timestamp' PrimitiveTypeKind='DateTime'>
      <FacetDescriptions><Precision Minimum='0' Maximum='6' DefaultValue='6' Constant='false' /></FacetDescriptions>
    </Type>
    <Type Name='timestamptz' PrimitiveTypeKind='DateTimeOffset'>
      <FacetDescriptions><Precision Minimum='0' Maximum='6' DefaultValue='6' Constant='false' /></FacetDescriptions>
    </Type>
    <Type Name='time' PrimitiveTypeKind='Time'>
      <FacetDescriptions><Precision Minimum='0' Maximum='6' DefaultValue='6' Constant='false' /></FacetDescriptions>
    </Type>
    <Type Name='uuid' PrimitiveTypeKind='Guid' />
  </Types>
  <Functions />
</ProviderManifest>";

        public ManifestoNpgsql() : base(XmlReader.Create(new StringReader(Xml)))
        {
        }

        public override bool SupportsInExpression()
        {
            return true;
        }

        /// <summary>
        /// This stub throws ProviderIncompatibleException for every information type. The real
        /// provider manifest returns the store schema definition and mapping that Entity Framework
        /// asks for when it reads a database's schema.
        /// </summary>
        protected override XmlReader GetDbInformation(string informationType)
        {
            throw new ProviderIncompatibleException("Sem informação de esquema: " + informationType);
        }

        private PrimitiveType Tipo(string nome)
        {
            return StoreTypeNameToStorePrimitiveType[nome];
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var primitivo = (PrimitiveType)edmType.EdmType;
            Facet facet;
            switch (primitivo.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Boolean: return TypeUsage.CreateDefaultTypeUsage(Tipo("bool"));
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.SByte:
                case PrimitiveTypeKind.Int16: return TypeUsage.CreateDefaultTypeUsage(Tipo("int2"));
                case PrimitiveTypeKind.Int32: return TypeUsage.CreateDefaultTypeUsage(Tipo("int4"));
                case PrimitiveTypeKind.Int64: return TypeUsage.CreateDefaultTypeUsage(Tipo("int8"));
                case PrimitiveTypeKind.Single: return TypeUsage.CreateDefaultTypeUsage(Tipo("float4"));
                case PrimitiveTypeKind.Double: return TypeUsage.CreateDefaultTypeUsage(Tipo("float8"));
                case PrimitiveTypeKind.Guid: return TypeUsage.CreateDefaultTypeUsage(Tipo("uuid"));
                case PrimitiveTypeKind.Decimal:
                    byte precisao = 28, escala = 10;
                    if (edmType.Facets.TryGetValue("Precision", false, out facet) && facet.Value is byte) precisao = (byte)facet.Value;
                    if (edmType.Facets.TryGetValue("Scale", false, out facet) && facet.Value is byte) escala = (byte)facet.Value;
                    return TypeUsage.CreateDecimalTypeUsage(Tipo("numeric"), precisao, escala);
                case PrimitiveTypeKind.String:
                    // Only MaxLength is read here and the FixedLength facet is ignored, so a
                    // fixed-length string still becomes varchar or text. The real provider maps
                    // fixed-length strings to char (bpchar).
                    if (edmType.Facets.TryGetValue("MaxLength", false, out facet) && facet.Value is int)
                        return TypeUsage.CreateStringTypeUsage(Tipo("varchar"), true, false, (int)facet.Value);
                    return TypeUsage.CreateStringTypeUsage(Tipo("text"), true, false);
                case PrimitiveTypeKind.Binary: return TypeUsage.CreateBinaryTypeUsage(Tipo("bytea"), false);
                case PrimitiveTypeKind.DateTime: return TypeUsage.CreateDateTimeTypeUsage(Tipo("timestamp"), null);
                case PrimitiveTypeKind.DateTimeOffset: return TypeUsage.CreateDateTimeOffsetTypeUsage(Tipo("timestamptz"), null);
                case PrimitiveTypeKind.Time: return TypeUsage.CreateTimeTypeUsage(Tipo("time"), null);
                default: throw new NotSupportedException("Tipo EDM não suportado: " + primitivo.PrimitiveTypeKind);
            }
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            var edm = PrimitiveType.GetEdmPrimitiveType(((PrimitiveType)storeType.EdmType).PrimitiveTypeKind);
            Facet facet;
            switch (edm.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.String:
                    if (storeType.EdmType.Name == "varchar" && storeType.Facets.TryGetValue("MaxLength", false, out facet) && facet.Value is int)
                        return TypeUsage.CreateStringTypeUsage(edm, true, false, (int)facet.Value);
                    return TypeUsage.CreateStringTypeUsage(edm, true, false);
                case PrimitiveTypeKind.Decimal:
                    if (storeType.Facets.TryGetValue("Precision", false, out facet) && facet.Value is byte)
                        return TypeUsage.CreateDecimalTypeUsage(edm, (byte)facet.Value, (byte)storeType.Facets["Scale"].Value);
                    return TypeUsage.CreateDecimalTypeUsage(edm);
                case PrimitiveTypeKind.Binary: return TypeUsage.CreateBinaryTypeUsage(edm, false);
                case PrimitiveTypeKind.DateTime: return TypeUsage.CreateDateTimeTypeUsage(edm, null);
                case PrimitiveTypeKind.DateTimeOffset: return TypeUsage.CreateDateTimeOffsetTypeUsage(edm, null);
                case PrimitiveTypeKind.Time: return TypeUsage.CreateTimeTypeUsage(edm, null);
                default: return TypeUsage.CreateDefaultTypeUsage(edm);
            }
        }
    }
}
