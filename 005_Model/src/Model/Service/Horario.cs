using Model.Enums;
using Model.Service.Enums;
using TipoExecucao = Model.Service.Enums.TipoExecucao;
using Repeticao = Model.Service.Enums.Repeticao;
using System;
using System.Collections.Generic;

namespace Model.Service
{
    /// <summary>
    /// One schedule entry of an export procedure. dataHora is the next slot, and
    /// dataHoraNaoExecutado collects the slots already due that were found while advancing.
    /// </summary>
    public class Horario : ICloneable
    {
        public long id { get; set; }
        public int ativoInativo { get; set; }
        /// <summary>
        /// Data de inclusão do comando executar
        /// </summary>
        public DateTime dataInclusao { get; set; }
        public DateTime dataAltercao { get; set; }

        /// <summary>
        /// Tipo Execução
        /// </summary>
        public TipoExecucao tipoExecucao { get; set; }

        /// <summary>
        /// Intervalo hora execução
        /// </summary>
        public int intervalo { get; set; }

        /// <summary>
        /// Se for executar na segunda
        /// </summary>
        public bool segunda { get; set; }

        /// <summary>
        /// Se for executar na terça
        /// </summary>
        public bool terca { get; set; }
        /// <summary>
        /// Se for executar na quarta
        /// </summary>
        public bool quarta { get; set; }
        /// <summary>
        /// Se for executar na quinta
        /// </summary>
        public bool quinta { get; set; }

        /// <summary>
        /// Se for executar na sexta
        /// </summary>
        public bool sexta { get; set; }

        /// <summary>
        /// Se for executar Sabado
        /// </summary>
        public bool sabado { get; set; }

        /// <summary>
        /// Se for executar domingo
        /// </summary>
        public bool domingo { get; set; }

        /// <summary>
        /// (0->Minuto, 1->Hora, 2->Diariamente, 3->Semanalmente, 4->Mensalmente, 5->Anualmente) 
        /// </summary>
        public Repeticao repeticao { get; set; }
        /// <summary>
        /// Quando tipo execucao for intervalo no primeiro momento usa-se a dataInclusao, mas depois passar a usar essa data mexendo com a o intervalo
        /// do contrario a execução quando voce fizer em uma determinada hora ira executar no intervalo em que esta indo.
        /// </summary>
        public DateTime dataHora { get; set; }

        /// <summary>
        /// Guarda a data horque esta sendo executada
        /// </summary>
        public DateTime dataHoraEmExecucao { get; set; }

        public long identificadorProcedimento { get; set; }

        /// <summary>
        /// Each entry is a copy of this schedule with dataHora set to one due slot. The list is
        /// reset by convertExportacaoDocumentoHorarioToHorario.
        /// </summary>
        public List<Horario> dataHoraNaoExecutado { get; set; }

        /// <summary>
        /// converto a entidade que foi utilizada para ser salvo no banco
        /// </summary>        
        /// <param name="exportacaoDocumentoHorario"></param>
        /// <param name="dataHoraUltimaExcecusao"></param>
        public void convertExportacaoDocumentoHorarioToHorario(ExportacaoDocumentoHorario exportacaoDocumentoHorario, DateTime? dataHoraUltimaExcecusao)
        {
            id = exportacaoDocumentoHorario.id;
            identificadorProcedimento = exportacaoDocumentoHorario.idExportacaoDocumento_id;
            dataInclusao = exportacaoDocumentoHorario.dtinc;
            ativoInativo = exportacaoDocumentoHorario.ativoInativo;
            // With no alteration date, the inclusion date is used, so the "not before last change"
            // check always has a value.
            if (exportacaoDocumentoHorario.dtAlt.HasValue)
                this.dataAltercao = exportacaoDocumentoHorario.dtAlt.Value;
            else
                this.dataAltercao = exportacaoDocumentoHorario.dtinc;
            // Only 1 enables a weekday; any other stored value means off.
            segunda = exportacaoDocumentoHorario.segunda == 1;
            terca = exportacaoDocumentoHorario.terca == 1;
            quarta = exportacaoDocumentoHorario.quarta == 1;
            quinta = exportacaoDocumentoHorario.quinta == 1;
            sexta = exportacaoDocumentoHorario.sexta == 1;
            sabado = exportacaoDocumentoHorario.sabado == 1;
            domingo = exportacaoDocumentoHorario.domingo == 1;
            tipoExecucao = (TipoExecucao)exportacaoDocumentoHorario.tipoExecucao;
            // tipoRepeticao must have a value here; .Value throws InvalidOperationException when
            // it is null.
            repeticao = (Repeticao)exportacaoDocumentoHorario.tipoRepeticao.Value;
            // A missing run time is filled with the current time of day. This writes to the entity
            // that was passed in.
            if (!exportacaoDocumentoHorario.horaExecucao.HasValue)
                exportacaoDocumentoHorario.horaExecucao = DateTime.Now.TimeOfDay;

            DateTime dataHoraBase = DateTime.Now;

            // The next slot is built from the last execution when there is one; otherwise it is
            // built from now.
            if (!dataHoraUltimaExcecusao.HasValue)
                dataHoraBase = DateTime.Now;
            else
                dataHoraBase = dataHoraUltimaExcecusao.Value;

            // Intervalo keeps the base time but drops milliseconds. Other types keep the base date
            // with the fixed horaExecucao. For example, with a base of 14:37:52.480, Intervalo
            // gives 14:37:52, while a fixed run time of 08:00 gives 08:00:00 on the same day.
            if (tipoExecucao == TipoExecucao.Intervalo)
                dataHora = new DateTime(dataHoraBase.Year, dataHoraBase.Month, dataHoraBase.Day, dataHoraBase.Hour, dataHoraBase.Minute, dataHoraBase.Second);
            else
                dataHora = new DateTime(dataHoraBase.Year, dataHoraBase.Month, dataHoraBase.Day, exportacaoDocumentoHorario.horaExecucao.Value.Hours, exportacaoDocumentoHorario.horaExecucao.Value.Minutes, exportacaoDocumentoHorario.horaExecucao.Value.Seconds);

            // A missing interval becomes 0.
            intervalo = !exportacaoDocumentoHorario.intervaloHoraExecucao.HasValue ? 0 : exportacaoDocumentoHorario.intervaloHoraExecucao.Value;
            // The list of due slots starts empty on every conversion.
            dataHoraNaoExecutado = new List<Horario>();
        }

        /// <summary>
        /// Método que gera a proxima data/hora que deve ser executada 
        /// </summary>
        public void GeraProximoIntervaloHorario()
        {
            bool verificaDiaSemana = true;
            try
            {

                // The starting slot is kept, because VerificaDiaExecutar only records slots while
                // now has reached it.
                this.dataHoraEmExecucao = dataHora;

                int contador = 1;
                // The loop keeps advancing while VerificaDiaExecutar returns true, that is, while
                // the weekday is off or the slot is already due. It stops at the first future slot
                // on an enabled day.
                do
                {
                    verificaDiaSemana = VerificaDiaExecutar();
                    if (verificaDiaSemana)
                    {
                        if (tipoExecucao == TipoExecucao.Intervalo)
                        {
                            switch (repeticao)
                            {
                                case Repeticao.Minuto:
                                    dataHora = dataHora.AddMinutes(intervalo);
                                    break;
                                case Repeticao.Hora:
                                    dataHora = dataHora.AddHours(intervalo);
                                    break;
                                case Repeticao.Diariamente:
                                    dataHora = dataHora.AddDays(intervalo);
                                    break;
                                case Repeticao.Semanalmente:
                                    dataHora = dataHora.AddDays(intervalo * 7);
                                    break;
                                case Repeticao.Mensalmente:
                                    dataHora = dataHora.AddMonths(intervalo);
                                    break;
                                case Repeticao.Anualmente:
                                    dataHora = dataHora.AddYears(intervalo);
                                    break;
                            }

                        }
                        else
                        {
                            double intervaloDia = 0;
                            intervaloDia = 1;

                            // Seconds are dropped before comparing, so a slot at 10:15:40 counts
                            // as reached from 10:15:00. The first pass moves only if the slot is
                            // due. Once it has moved, contador > 1 makes every later pass add one
                            // day.
                            if (DateTime.Now.AddSeconds(-DateTime.Now.Second) >= dataHora.AddSeconds(-dataHora.Second) || contador > 1)
                            {
                                dataHora = dataHora.AddDays(intervaloDia);
                                contador++;
                            }
                        }
                    }
                } while (verificaDiaSemana == true);
            }
            catch (Exception e)
            {
                // The message carries the schedule id and the procedure id so the failing schedule
                // can be found.
                throw new Exception(string.Format("Ocorreu um erro ao montar a programação horario {0} exportacao {1} :\r\n {2}", id, identificadorProcedimento, e.Message), e.InnerException);
            }
        }

        /// <summary>
        /// Returns true when dataHora must move on, either because its weekday is not enabled or
        /// because it is not after now. For enabled, due slots it may also record a copy in
        /// dataHoraNaoExecutado.
        /// </summary>
        private bool VerificaDiaExecutar()
        {
            bool diaValido = true;
            bool diaValidoExecucao = false;
            switch (dataHora.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    if (segunda)
                    {
                        diaValido = false;
                    }
                    diaValidoExecucao = segunda;
                    break;
                case DayOfWeek.Tuesday:
                    if (terca)
                    {
                        diaValido = false;
                    }
                    diaValidoExecucao = terca;
                    break;
                case DayOfWeek.Wednesday:
                    if (quarta)
                    {
                        diaValido = false;
                    }
                    diaValidoExecucao = quarta;
                    break;
                case DayOfWeek.Thursday:
                    if (quinta)
                    {
                        diaValido = false;
                    }
                    diaValidoExecucao = quinta;
                    break;
                case DayOfWeek.Friday:
                    if (sexta)
                    {
                        diaValido = false;
                    }
                    diaValidoExecucao = sexta;
                    break;
                case DayOfWeek.Saturday:
                    if (sabado)
                    {
                        diaValido = false;
                    }
                    diaValidoExecucao = sabado;
                    break;
                case DayOfWeek.Sunday:
                    if (domingo)
                    {
                        diaValido = false;
                    }
                    diaValidoExecucao = domingo;
                    break;
            }

            ///não precisa entra no while, pois esse tambem é o ultimo horario, foi uma correção feita pois quando o tempo de execução é maior que o do intervalo
            ///ele acaba zerando a lista, e na proxima execução ele monta novamente ignorando os dias que foram para lista.
            ///ou seja fica em looping (o qkuy era pra ser executado os dias que deveria ser 30, foi executado no mesmo dia 30x, pois zerava a cada exec.).
            if (DateTime.Now.AddSeconds(-DateTime.Now.Second) >= dataHora.AddSeconds(-dataHora.Second))
            {
                diaValido = true;
            }

            // On an enabled weekday, diaValido is true only after the now check, so this branch
            // means the slot is enabled and already due.
            if (diaValido && diaValidoExecucao)
            {

                //considera apenas os horarios a partir das ultimas 36 horas.
                if ((dataHora.AddSeconds(-dataHora.Second) >= DateTime.Now.AddHours(-36).AddSeconds(-DateTime.Now.Second)) &&
                    //caso o horario esteja atrasado porque o usuario alterou a hora deixando a execução de um determinado horario maior, tratamos aqui.                                                                                                                                       
                    (dataHora.AddSeconds(-dataHora.Second) >= dataAltercao.AddSeconds(-dataAltercao.Second)) &&
                    //caso realmente seja executado como esta agendado guarda em uma lista de horarios o qual nao foram executado                                                                                             
                    (DateTime.Now.AddSeconds(-DateTime.Now.Second) >= dataHoraEmExecucao.AddSeconds(-dataHoraEmExecucao.Second)))
                {
                    // MemberwiseClone copies fields only. The copy therefore shares this same
                    // dataHoraNaoExecutado list.
                    Horario horario = DeepCopy();
                    horario.dataHora = dataHora;
                    dataHoraNaoExecutado.Add(horario);

                }
            }

            return diaValido;
        }


        /// <summary>
        /// Busca a ultima execução, a partir da lista de agendamento
        /// a qualquer momento o usuario pode editar o agendamento, entao temos que verificar se os salvos na tela tem data de alteração maior.
        /// </summary>
        /// <returns></returns>
        public DateTime buscaUltimaExecuxao(DateTime? dataHoraUltimaExcecusao)
        {

            try
            {
                DateTime? ultimaExecucao = null;
                DateTime datahoraUltimaExcecusaoConvert = DateTime.MinValue;
                if (!dataHoraUltimaExcecusao.HasValue)
                    datahoraUltimaExcecusaoConvert = DateTime.MinValue;
                else
                    datahoraUltimaExcecusaoConvert = dataHoraUltimaExcecusao.Value;

                ultimaExecucao = null;
                if (datahoraUltimaExcecusaoConvert < dataInclusao)
                {
                    if (dataInclusao < dataAltercao)
                        ultimaExecucao = dataAltercao;
                    else
                        ultimaExecucao = dataInclusao; ;
                }
                else
                {
                    if (datahoraUltimaExcecusaoConvert < dataAltercao)
                    {
                        if (dataInclusao < dataAltercao)
                            ultimaExecucao = dataAltercao;
                        else
                            ultimaExecucao = dataInclusao;
                    }
                    else
                        ultimaExecucao = datahoraUltimaExcecusaoConvert;
                }

                // ultimaExecucao is assigned on every branch above, so the DateTime.Now fallback
                // does not apply here.
                return ultimaExecucao != null ? ultimaExecucao.Value : DateTime.Now;

            }
            catch (Exception e)
            {

            }
            // Reached only when an exception was caught; the current time is returned instead.
            return DateTime.Now;
        }

        /// <summary>
        /// Field-by-field copy only. Reference members, such as dataHoraNaoExecutado, are shared
        /// with the source.
        /// </summary>
        public Horario DeepCopy()
        {
            Horario other = (Horario)this.MemberwiseClone();
            return other;
        }

        /// <summary>
        /// Same shallow copy as DeepCopy, returned as object for ICloneable.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
