/*
 * Reads EDI field definitions for one record layout, optionally only those flagged as record
 * identifiers. It also wraps the ConverteData schema function, returning its first string result
 * or null.
 */
using DAL.Repositorio.Base;
using DAL.Repositorio.FuncaoSchema;

using Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Repositorio
{
    public class EdiTipoRegistroCampo : Repositorio<Model.EdiTipoRegistroCampo>, IDisposable
    {
        public EdiTipoRegistroCampo()
             : base()
        { }

        public EdiTipoRegistroCampo(ITransacao trx)
            : base(trx)
        { }
        public string ConverteData(string data, string mascara, int tipoCampo)
        {
            return this.executaFuncao<string>(new ConverteData(data, mascara, tipoCampo)).FirstOrDefault();
        }

        /// <summary>
        /// Called by EdiTipoRegistro.registroEdi once per record; filters on group, company, EDI
        /// code and record sequence, in no explicit order.
        /// </summary>
        public List<Model.EdiTipoRegistroCampo> camposRegistro(int grupo, int empresa, int codigo, int sequenciaRegistro)
        {

            return getWhere(x => x.grupo == grupo && x.empresa == empresa && x.codigo == codigo && x.sequencia_id == sequenciaRegistro).ToList();
        }

        /// <summary>
        /// Same filter as camposRegistro plus identificadorRegistro == 1.
        /// </summary>
        public List<Model.EdiTipoRegistroCampo> camposIdentificadorRegistro(int grupo, int empresa, int codigo, int sequenciaRegistro)
        {

            return getWhere(x => x.grupo == grupo && x.empresa == empresa && x.codigo == codigo && x.sequencia_id == sequenciaRegistro && x.identificadorRegistro == 1).ToList();
        }
    }
    
}
