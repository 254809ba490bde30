/*
 * Reads and writes toll plazas together with their value rows. buscarTodos loads plazas by the
 * last-fetch date and attaches each plaza's values for the same date, using one query per plaza.
 * incluirAtualizarRegistros writes each plaza and then its values inside one transaction, updating
 * when the key already exists and inserting otherwise. A failure on a single row is logged and
 * skipped, while any other exception rolls back the whole batch and is rethrown.
 */
using DAL;
using System;
using System.Collections.Generic;
using System.Linq;


namespace BLL
{
    public class PracaPedagio
    {

        public List<Model.PracaPedagio> buscarTodos(DateTime dataUltimaBusca)
        {
            var pracaPedagioList = new DAL.Repositorio.PracaPedagio().buscarTodos(dataUltimaBusca);

            // When the repository returns null, the method returns null and loads no values.
            if(pracaPedagioList != null)
            {
                var repPracaPedagioValor = new DAL.Repositorio.PracaPedagioValor();

                foreach(var pracaPedagio in pracaPedagioList)
                {
                    pracaPedagio.pRacaPedagioValor_idpRacaPedagio = repPracaPedagioValor.buscarTodos(pracaPedagio.id, dataUltimaBusca);
                }
            }


            return pracaPedagioList;
        }

        public void incluirAtualizarRegistros(List<Model.PracaPedagio> pracaPedagioList)
        {
            Transacao transacao = new Transacao();

            using (transacao.begin())
            {
                DAL.Repositorio.PracaPedagio repPracaPedagio = new DAL.Repositorio.PracaPedagio(transacao);
                DAL.Repositorio.PracaPedagioValor repPracaPedagioValor = new DAL.Repositorio.PracaPedagioValor(transacao);

                try
                {
                    foreach (var pracaPedagio in pracaPedagioList)
                    {
                        // The values are copied out and the collection set to null so the plaza is
                        // saved without its children; the inner loop writes them afterwards.
                        // ToList on a null collection throws, which reaches the outer catch and
                        // rolls back the batch.
                        var pracaPedagioValorList = pracaPedagio.pRacaPedagioValor_idpRacaPedagio.ToList();
                        pracaPedagio.pRacaPedagioValor_idpRacaPedagio = null;

                        // Because each write has its own try/catch that only logs, one bad plaza
                        // neither stops the loop nor prevents the commit.
                        if(new DAL.Repositorio.PracaPedagio().get(pracaPedagio.key()) != null)
                        {
                            //atualiza
                            try
                            {
                                repPracaPedagio.updateAll(pracaPedagio);
                            }
                            catch (Exception ex)
                            {
                                Logger.Logger.error(this.ToString(), ex);
                            }
                        }
                        else
                        {
                            //insere
                            try
                            {
                                repPracaPedagio.inserir(pracaPedagio);
                            }
                            catch (Exception ex)
                            {
                                Logger.Logger.error(this.ToString(), ex);
                            }
                        }

                        // Values use the same key lookup and log-only handling, and they are still
                        // written when the plaza's own write failed.
                        foreach (var pracaPedagioValor in pracaPedagioValorList)
                        {
                            if (new DAL.Repositorio.PracaPedagioValor().get(pracaPedagioValor.key()) != null)
                            {
                                //atualiza
                                try
                                {
                                    repPracaPedagioValor.updateAll(pracaPedagioValor);
                                }
                                catch (Exception ex)
                                {
                                    Logger.Logger.error(this.ToString(), ex);
                                }
                            }
                            else
                            {
                                //insere
                                try
                                {
                                    repPracaPedagioValor.inserir(pracaPedagioValor);
                                }
                                catch (Exception ex)
                                {
                                    Logger.Logger.error(this.ToString(), ex);
                                }
                            }
                        }
                    }

                    // Only reached when no exception leaves the loop; rows that succeeded are
                    // committed even if others were logged as failures.
                    transacao.commit();
                }
                catch (Exception ex)
                {
                    transacao.rollback();
                    Logger.Logger.error(this.ToString(), ex);
                    throw;
                }

            }
        }
    }
}
