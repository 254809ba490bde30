using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Servicos
{
    /// <summary>
    /// Os processos da fila (e-mail, pré-exportação) iniciam cada item com Task.Factory.StartNew e retornam antes
    /// de as tarefas terminarem: o serviço seguia vivo entre os ciclos. Este escalonador conta as tarefas que recebe
    /// (as iniciadas dentro do ciclo herdam-no como TaskScheduler.Current) para o ciclo terminar só com elas.
    /// </summary>
    public class Tarefas : TaskScheduler
    {
        private int pendentes;

        /// <summary>Executa o ciclo e espera as tarefas que ele iniciou.</summary>
        public static void Executar(Action ciclo)
        {
            var tarefas = new Tarefas();
            Task.Factory.StartNew(ciclo, CancellationToken.None, TaskCreationOptions.None, tarefas).GetAwaiter().GetResult();
            while (Volatile.Read(ref tarefas.pendentes) > 0)
                Thread.Sleep(100);
        }

        protected override void QueueTask(Task tarefa)
        {
            Interlocked.Increment(ref pendentes);
            ThreadPool.QueueUserWorkItem(_ =>
            {
                try { TryExecuteTask(tarefa); }
                finally { Interlocked.Decrement(ref pendentes); }
            });
        }

        protected override bool TryExecuteTaskInline(Task tarefa, bool estavaNaFila)
        {
            return !estavaNaFila && TryExecuteTask(tarefa);
        }

        protected override IEnumerable<Task> GetScheduledTasks()
        {
            return null;
        }
    }
}
