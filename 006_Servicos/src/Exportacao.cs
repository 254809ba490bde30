using System.Collections.Generic;
using Logger;
using Logger.Util.Enums;

namespace Servicos
{
    /// <summary>Exportação agendada de documentos (RPT e Renleren) e regeração das exportações com erro</summary>
    public class Exportacao : Processo
    {
        public override int codigo { get { return 41; } }

        public override string nome { get { return "Exportacao"; } }

        public override string descricao { get { return "Exportação agendada de documentos (RPT e Renleren) e regeração das exportações com erro"; } }

        public override IEnumerable<Parametro> parametros
        {
            get
            {
                return new Parametro[]
                {
                    new Parametro("URLIXLANOR", "URL do Ixlanor (criptografia dos links enviados)", FormatoCampo.TEXTO, ""),
                };
            }
        }

        /// <summary>
        /// Cada horário ativo vira um Model.Service.Horario a partir da sua última execução; dos horários vencidos, o último é o
        /// deste ciclo e os anteriores ficam como não executados (para a regeração, que roda em seguida).
        /// </summary>
        public override void Executar()
        {
            var executaExportacao = new BLL.Service.ElleRexDocumento.ExecutaExportacao();
            foreach (var exportacaoDocumentoHorario in new BLL.ExportacaoDocumentoHorario().buscaHorarios(null))
            {
                var exportacaoDocumento = new BLL.ExportacaoDocumento().Busca(exportacaoDocumentoHorario.idExportacaoDocumento_id);
                if (exportacaoDocumento == null)
                    continue;
                var horario = new Model.Service.Horario();
                horario.convertExportacaoDocumentoHorarioToHorario(exportacaoDocumentoHorario, new BLL.ExportacaoDocumentoDestinoHorarioStatus().buscaUltimaExecuxao(exportacaoDocumentoHorario.id));
                horario.GeraProximoIntervaloHorario();
                var vencidos = horario.dataHoraNaoExecutado;
                for (int i = 0; i < vencidos.Count; i++)
                    executaExportacao.Executar(vencidos[i], exportacaoDocumento, exportacaoDocumentoHorario, i < vencidos.Count - 1, vencidos[i].dataHora);
            }
            executaExportacao.ExecutarRegeracao();
        }
    }
}
