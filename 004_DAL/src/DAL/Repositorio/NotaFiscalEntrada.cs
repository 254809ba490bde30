using System;
using System.Linq;
using DAL.Repositorio.Base;

namespace DAL.Repositorio
{
    public class NotaFiscalEntrada : Repositorio<Model.NotaFiscalEntrada>, IDisposable 
    {
        
        public NotaFiscalEntrada()
        {
        }

        public NotaFiscalEntrada(ITransacao trx)
            : base(trx)
        {
            
        }

        /// <summary>
        /// Verifica se já existe a nota fiscal no banco
        /// </summary>
        /// <param name="grupo">Grupo</param>
        /// <param name="empresa">Empresa</param>
        /// <param name="fornecedor">fornecedor</param>
        /// <param name="numero">numero</param>
        /// <returns>
        /// Retorna false caso exista e true caso não exista
        /// </returns>
        public bool checarDuplicidadeNotaSimples(int grupo, int empresa, string fornecedor, int numero)
        {
            // Without a date, the emission date is not compared. Any note with the same group,
            // company, supplier and number counts as a duplicate.
            return this.checarDuplicidadeNotaSimples(grupo, empresa, fornecedor, numero, null);
        }

        public bool checarDuplicidadeNotaSimples(int grupo, int empresa, string fornecedor, int numero, DateTime? dataEmissao)
        {
            //como o formato aceito para salvar a data é dd/mm/yyyy ou mm/dd/yyyy put outro lado do banco está em um formado diferente
            //converto a data para o formato correto do banco de para a comparação e salvar a data
            DateTime data = dataEmissao != null ? Convert.ToDateTime(dataEmissao?.ToString("yyyy-MM-dd")) : DateTime.Now; 

            // The result is inverted: false means a matching note already exists. With a date,
            // only the calendar day is kept, so 15/03 14:30 is compared as 15/03 00:00 against
            // dtEmissao.
            if (this.getWhere(x => x.grupo == grupo && x.empresa == empresa && x.cnpjCpfCodigo_id == fornecedor && x.numero == numero && (dataEmissao == null ? true : x.dtEmissao == data)).ToList().FirstOrDefault() != null)
            {
                return false;
            }
            return true;
        }
    }

}
