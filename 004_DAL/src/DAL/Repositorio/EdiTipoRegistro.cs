/*
 * Loads the record layouts of one EDI type, ordered by sequencia, and fills each layout's field
 * list through EdiTipoRegistroCampo.
 */
using DAL.Repositorio.Base;
using Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Repositorio
{
    public class EdiTipoRegistro : Repositorio<Model.EdiTipoRegistro>, IDisposable
    {
        public EdiTipoRegistro()
             : base()
        { }

        public EdiTipoRegistro(ITransacao trx)
            : base(trx)
        { }

        public List<Model.EdiTipoRegistro> registroEdi(int grupo, int empresa, int codigo)
        {
            var registros = this.getWhere(x => x.grupo == grupo && x.empresa == empresa && x.codigo_id == codigo).OrderBy(x => x.sequencia).ToList();

            // The field repository is given this instance's trx, so every read here runs in the
            // same transaction; each record costs one extra query.
            DAL.Repositorio.EdiTipoRegistroCampo registroEdi = new DAL.Repositorio.EdiTipoRegistroCampo(this.trx);

            foreach (var registro in registros)
            {
                // Fields are matched by the record's sequencia, which camposRegistro compares with
                // sequencia_id.
                registro.ediTipoRegistroCampo_sequencia = registroEdi.camposRegistro(grupo, empresa, codigo, registro.sequencia);
            }

            return registros;
        }
    }
}
