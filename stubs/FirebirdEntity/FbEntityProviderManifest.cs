// Stand-in for FirebirdClient 2.5's EF provider manifest (absent from 10.x): the Firebird store types that
// an SSDL with Provider="FirebirdSql.Data.FirebirdClient" names (smallint, int, bigint, float, double,
// decimal, numeric, date, time, timestamp, char, varchar, clob, blob, boolean) and how they map to the EDM
// types of the conceptual model.
using System;
using System.Data;
using System.Data.Common;
using System.Data.Metadata.Edm;
using System.IO;
using System.Xml;

namespace FirebirdEntity
{
    public class FbEntityProviderManifest : DbXmlEnabledProviderManifest
    {
        public const string Token = "3";

        /// <summary>Longest VARCHAR (character set NONE); longer strings are blob sub_type text (clob).</summary>
        public const int MaxVarcharLength = 32765;

        private const string ManifestXml =
@"<?xml version='1.0' encoding='utf-8'?>
<ProviderManifest Namespace='Firebird' xmlns='http://schemas.microsoft.com/ado/2006/04/edm/providermanifest'>
  <Types>
    <Type Name='smallint' PrimitiveTypeKind='Int16' />
    <Type Name='int' PrimitiveTypeKind='Int32' />
    <Type Name='bigint' PrimitiveTypeKind='Int64' />
    <Type Name='float' PrimitiveTypeKind='Single' />
    <Type Name='double' PrimitiveTypeKind='Double' />
    <Type Name='boolean' PrimitiveTypeKind='Boolean' />
    <Type Name='decimal' PrimitiveTypeKind='Decimal'>
      <FacetDescriptions>
        <Precision Minimum='1' Maximum='18' DefaultValue='18' Constant='false' />
        <Scale Minimum='0' Maximum='18' DefaultValue='0' Constant='false' />
      </FacetDescriptions>
    </Type>
    <Type Name='numeric' PrimitiveTypeKind='Decimal'>
      <FacetDescriptions>
        <Precision Minimum='1' Maximum='18' DefaultValue='18' Constant='false' />
        <Scale Minimum='0' Maximum='18' DefaultValue='0' Constant='false' />
      </FacetDescriptions>
    </Type>
    <Type Name='date' PrimitiveTypeKind='DateTime'>
      <FacetDescriptions><Precision DefaultValue='0' Constant='true' /></FacetDescriptions>
    </Type>
    <Type Name='timestamp' PrimitiveTypeKind='DateTime'>
      <FacetDescriptions><Precision DefaultValue='4' Constant='true' /></FacetDescriptions>
    </Type>
    <Type Name='time' PrimitiveTypeKind='Time'>
      <FacetDescriptions><Precision DefaultValue='4' Constant='true' /></FacetDescriptions>
    </Type>
    <Type Name='char' PrimitiveTypeKind='String'>
      <FacetDescriptions>
        <MaxLength Minimum='1' Maximum='32767' DefaultValue='1' Constant='false' />
        <Unicode DefaultValue='false' Constant='false' />
        <FixedLength DefaultValue='true' Constant='true' />
      </FacetDescriptions>
    </Type>
    <Type Name='varchar' PrimitiveTypeKind='String'>
      <FacetDescriptions>
        <MaxLength Minimum='1' Maximum='32765' DefaultValue='32765' Constant='false' />
        <Unicode DefaultValue='false' Constant='false' />
        <FixedLength DefaultValue='false' Constant='true' />
      </FacetDescriptions>
    </Type>
    <Type Name='clob' PrimitiveTypeKind='String'>
      <FacetDescriptions>
        <MaxLength DefaultValue='2147483647' Constant='true' />
        <Unicode DefaultValue='false' Constant='false' />
        <FixedLength DefaultValue='false' Constant='true' />
      </FacetDescriptions>
    </Type>
    <Type Name='blob' PrimitiveTypeKind='Binary'>
      <FacetDescriptions>
        <MaxLength DefaultValue='2147483647' Constant='true' />
        <FixedLength DefaultValue='false' Constant='true' />
      </FacetDescriptions>
    </Type>
  </Types>
</ProviderManifest>";

        public FbEntityProviderManifest()
            : base(XmlReader.Create(new StringReader(ManifestXml)))
        {
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            string name = storeType.EdmType.Name.ToLowerInvariant();
            PrimitiveType edmType = StoreTypeNameToEdmPrimitiveType[name];
            Facet facet;
            switch (name)
            {
                case "char":
                case "varchar":
                    bool unicode = storeType.Facets.TryGetValue("Unicode", false, out facet) && facet.Value is bool && (bool)facet.Value;
                    if (storeType.Facets.TryGetValue("MaxLength", false, out facet) && !facet.IsUnbounded && facet.Value is int)
                        return TypeUsage.CreateStringTypeUsage(edmType, unicode, name == "char", (int)facet.Value);
                    return TypeUsage.CreateStringTypeUsage(edmType, unicode, name == "char");
                case "clob":
                    return TypeUsage.CreateStringTypeUsage(edmType, false, false);
                case "blob":
                    return TypeUsage.CreateBinaryTypeUsage(edmType, false);
                case "decimal":
                case "numeric":
                    Facet scale;
                    if (storeType.Facets.TryGetValue("Precision", false, out facet) && facet.Value is byte
                        && storeType.Facets.TryGetValue("Scale", false, out scale) && scale.Value is byte)
                        return TypeUsage.CreateDecimalTypeUsage(edmType, (byte)facet.Value, (byte)scale.Value);
                    return TypeUsage.CreateDecimalTypeUsage(edmType);
                default:
                    return TypeUsage.CreateDefaultTypeUsage(edmType);
            }
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            PrimitiveType primitive = edmType.EdmType as PrimitiveType;
            if (primitive == null)
                throw new ArgumentException("No Firebird type for " + edmType.EdmType.FullName);
            Facet facet;
            switch (primitive.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.SByte:
                case PrimitiveTypeKind.Int16: return StoreType("smallint");
                case PrimitiveTypeKind.Int32: return StoreType("int");
                case PrimitiveTypeKind.Int64: return StoreType("bigint");
                case PrimitiveTypeKind.Single: return StoreType("float");
                case PrimitiveTypeKind.Double: return StoreType("double");
                case PrimitiveTypeKind.Boolean: return StoreType("boolean");
                case PrimitiveTypeKind.DateTime: return StoreType("timestamp");
                case PrimitiveTypeKind.Time: return StoreType("time");
                case PrimitiveTypeKind.Binary: return StoreType("blob");
                case PrimitiveTypeKind.Decimal:
                    Facet scale;
                    if (edmType.Facets.TryGetValue("Precision", false, out facet) && facet.Value is byte
                        && edmType.Facets.TryGetValue("Scale", false, out scale) && scale.Value is byte)
                        return TypeUsage.CreateDecimalTypeUsage(StoreTypeNameToStorePrimitiveType["decimal"], (byte)facet.Value, (byte)scale.Value);
                    return StoreType("decimal");
                case PrimitiveTypeKind.String:
                    bool fixedLength = edmType.Facets.TryGetValue("FixedLength", false, out facet) && facet.Value is bool && (bool)facet.Value;
                    if (edmType.Facets.TryGetValue("MaxLength", false, out facet) && !facet.IsUnbounded && facet.Value is int
                        && (int)facet.Value <= MaxVarcharLength)
                        return TypeUsage.CreateStringTypeUsage(StoreTypeNameToStorePrimitiveType[fixedLength ? "char" : "varchar"], false, fixedLength, (int)facet.Value);
                    return StoreType("clob");
                default:
                    throw new NotSupportedException("No Firebird type for " + primitive.PrimitiveTypeKind);
            }
        }

        private TypeUsage StoreType(string name)
        {
            return TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToStorePrimitiveType[name]);
        }

        /// <summary>
        /// FirebirdClient 2.5's manifest answers StoreSchemaDefinition and StoreSchemaMapping with
        /// its store schema XML. This stub throws ProviderIncompatibleException for every
        /// informationType instead, so anything that asks for the store schema fails here.
        /// </summary>
        protected override XmlReader GetDbInformation(string informationType)
        {
            // the store schema of a live database (for model generation tools): no caller here asks for it
            throw new ProviderIncompatibleException("The Firebird EF stand-in has no " + informationType);
        }
    }
}
