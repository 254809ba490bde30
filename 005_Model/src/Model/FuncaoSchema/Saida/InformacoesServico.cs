/*
 * Describes a service by code, name, description and version. The last execution date, tipo,
 * status and servicoComErro are nullable, so null means not recorded.
 */
using System;

namespace Model.FuncaoSchema.Saida
{
    public class InformacoesServico
    {
        public int codigoServico { get; set; }

        public string nome { get; set; }

        public string descricao { get; set; }

        public string versao { get; set; }

        public DateTime? dtultiMaExecucao { get; set; }

        public int? tipo { get; set; }

        public int? status { get; set; }

        public int? servicoComErro { get; set; }
    }
}
