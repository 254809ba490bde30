/*
 * Repository for Model.Veiculo that finds a vehicle by plate and follows rebocador links between
 * vehicle records to build a list of plates.
 */
using DAL.Repositorio.Base;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Repositorio
{
    public class Veiculo : Repositorio<Model.Veiculo>, IDisposable
    {
        #region "Construtores"
        public Veiculo() : base()
        {
        }
        public Veiculo(ITransacao trx) : base(trx)
        {
        }
        #endregion


        /// <summary>
        /// Starts the list with the given plate, then repeatedly loads the vehicle by the current
        /// plate and appends its rebocador. It stops when the vehicle or its rebocador is missing,
        /// or after four additions, so at most five plates are returned. Example: if A's rebocador
        /// is B, B's is C and C's is null, the result is A, B, C.
        /// </summary>
        public List<string> buscaCarreta(string placa)
        {
            List<string> carretas = new List<string>();
            carretas.Add(placa);
            int I = 1;
            string placaBuscarCarreta = placa;
            while (true)
            {
                if (I == 5)
                {
                    break;
                }
                var veiculo = get(placaBuscarCarreta);
                placaBuscarCarreta = veiculo == null ? null : veiculo.rebocador;
                if (placaBuscarCarreta == null)
                {
                    break;
                }
                carretas.Add(placaBuscarCarreta);
                I++;
            }

            return carretas;
        }

        public Model.Veiculo select(String pPlaca)
        {
            // Returns the first vehicle with this placa, or null.
            return getWhere(x => x.placa == pPlaca).FirstOrDefault();
        }
    }
}
