/*
 * Maps the XmlSimConsulta entity to ixlanor.xmlsimconsulta, with columns for the sent and returned
 * XML, parser and parameter data, consultation identifiers, timing and error details.
 */
using DAL.Mapping.Base;
using Model.Ixlanor;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace DAL.Mapping.Ixlanor
{
    public class XmlSimConsultaMap : EntityTypeConfiguration<XmlSimConsulta>, IMapping
    {
        public XmlSimConsultaMap()
        {
            // id is generated by the database on insert, so a new row gets its key only after
            // saving, when EF copies the value back.
            HasKey(t => t.id)
                .Property(t => t.id)
                .HasColumnName("id")
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            ToTable("xmlsimconsulta","ixlanor");
            // grupo and empresa are optional here, unlike in the company configuration map.
            Property(t => t.grupo).HasColumnName("grupo");
            Property(t => t.empresa).HasColumnName("empresa");
            Property(t => t.dtinc).HasColumnName("dtinc").IsRequired();
            Property(t => t.dtalt).HasColumnName("dtalt");
            Property(t => t.xmlEnvio).HasColumnName("xmlenvio");
            Property(t => t.xmlRetornoEnvio).HasColumnName("xmlretornoenvio");
            Property(t => t.idParser).HasColumnName("idparser");
            // Besides dtinc, only parse and parametros are required; the returned XML, the error
            // flag and the error description may be null.
            Property(t => t.parse).HasColumnName("parse").IsRequired();
            Property(t => t.parametros).HasColumnName("parametros").IsRequired();
            Property(t => t.idchaveacesso).HasColumnName("idchaveacesso");
            Property(t => t.codigoconsultasim).HasColumnName("codigoconsultasim");
            Property(t => t.tempoconsulta).HasColumnName("tempoconsulta");
            Property(t => t.contemErro).HasColumnName("contemerro");
            Property(t => t.descricaoErro).HasColumnName("descricaoerro");
           
        }
    }
}
