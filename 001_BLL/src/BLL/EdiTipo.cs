/*
 * Business-layer lookups for EDI types: one loads the configured type by group, company and code
 * through the repository without passing a transaction, the other turns a short type code into its
 * display name.
 */
using DAL.Repositorio;
using Model;
using System;
namespace BLL
{
    public class EdiTipo
    {
        public Model.EdiTipo buscaPorChave(int grupo, int empresa, int codigo)
        {
            var teste = new DAL.Repositorio.EdiTipo().get(grupo, empresa, codigo);
            return teste;
        }
       

        /// <summary>
        /// Exact, case-sensitive match on the code; any other value, including null, yields "Tipo
        /// não cadastrado".
        /// </summary>
        public String buscaDescricaoTipo(String tipo)
        {
            string descricao = null;
            switch(tipo){
                case "NOTFI":
                    descricao = "NOTFIS";
                    break;
                case "COL":
                    descricao = "COLETA";
                    break;
                case "PREFA":
                    descricao = "PRÉ-FATURA";
                    break;
                case "IIBE":
                    descricao = "EXTRATO BANCÁRIO";
                    break;
                case "CNAB":
                    descricao = "DÉBITO DIRETO AUTORIZADO";
                    break;
                case "VINNF":
                    descricao = "VÍNCULO ENTRE NOTAS";
                    break;
                default:
                    descricao = "Tipo não cadastrado";
                    break;
            }

            return descricao;


        }

    }



}
