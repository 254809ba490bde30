/*
 * Repository for Model.Manifesto records, optionally bound to a caller's transaction, with one
 * query that finds the driver on a plate's most recent qualifying manifest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DAL.Repositorio.Base;

namespace DAL.Repositorio
{
    public class Manifesto : Repositorio<Model.Manifesto>, IDisposable 
    {
        
        public Manifesto()
        {
        }

        public Manifesto(ITransacao trx)
            : base(trx)
        {
            
        }

        #region Insert, Update, Delete - região

        /// <summary>
        /// Manifesto
        ///
        /// Modelo para buscar o motorista do último : Manifesto do veículo
        /// 
        /// </summary>     
        /// <changed>
        ///     <list type="bullet">
        ///         <item>Criação do Método (utilizando função base)</item>
        ///     </list>
        /// </changed>  
        public string buscarMotorista(Int32 grupo, Int32 empresa, String placa, DateTime dataEmissao)
        {
            Model.Manifesto ret = null;

            
            // Matches the plate against the vehicle and all three trailer columns, keeps
            // uncancelled manifests issued on or before the date with numero below 1000000 and
            // semaforo 1, then takes the newest by emission date.
            ret = this.getWhere(x => x.grupo == grupo && x.empresa == empresa && new List<string>() { x.veiculo_id, x.carreta1_id, x.carreta2_id, x.carreta3_id}.Contains(placa) && x.dtEmissao <= dataEmissao && x.numero < 1000000 && x.dtCancelamento == null && x.semaforo == 1).OrderByDescending(x => x.dtEmissao).FirstOrDefault();
            if (ret == null)
            {
                // No match gives an empty string, not null.
                return "";
            }
            return ret.motorista_id;
        }

        #endregion
    }

}
