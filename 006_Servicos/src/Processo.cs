using System.Collections.Generic;
using Logger;

namespace Servicos
{
    /// <summary>Um processo agendado da BLL, como o serviço Windows do fabricante o registrava e executava a cada ciclo.</summary>
    public abstract class Processo
    {
        /// <summary>Código do serviço em manutencao.gerenciamentoservico.</summary>
        public abstract int codigo { get; }

        public abstract string nome { get; }

        public abstract string descricao { get; }

        /// <summary>Os parâmetros que o processo lê (Logger.buscaParametro), com seus valores padrão.</summary>
        public abstract IEnumerable<Parametro> parametros { get; }

        /// <summary>Um ciclo do processo.</summary>
        public abstract void Executar();
    }
}
