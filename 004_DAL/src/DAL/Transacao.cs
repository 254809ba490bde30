/*
 * A unit of work over one Context. begin opens a ReadCommitted database transaction, commit saves
 * the tracked changes and commits, and rollback undoes them; each of these ends by disposing the
 * context, so an instance serves only one transaction. The isTransactionOpen flag gates commit and
 * rollback, so when begin was never called, commit saves nothing. Automatic change detection is
 * off by default, so edits to tracked entities are saved only if their state is set explicitly,
 * unless true is passed.
 */
using DAL;
using DAL.Base;
using System;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Validation;
using log = Logger.Logger;

namespace DAL {
    public class Transacao : ITransacao, IDisposable
    {
        /// <summary>
        /// True only between begin and the end of commit, rollback or Dispose.
        /// </summary>
        private bool isTransactionOpen;

        private DbContextTransaction transaction;

        private Context ctx { get; set; }

        public Transacao()
        {
            ctx = new Context();
            isTransactionOpen = false;
            this.ctx.Configuration.LazyLoadingEnabled = false;
            // Lazy loading and proxies are off, so related data must be loaded explicitly, for
            // example with Include.
            this.ctx.Configuration.AutoDetectChangesEnabled = false;
            this.ctx.Configuration.ProxyCreationEnabled = false;
        }

        public Transacao(bool AutoDetectChangesEnabled)
        {
            ctx = new Context();
            isTransactionOpen = false;
            this.ctx.Configuration.LazyLoadingEnabled = false;
            this.ctx.Configuration.AutoDetectChangesEnabled = AutoDetectChangesEnabled;
            this.ctx.Configuration.ProxyCreationEnabled = false;
        }

        public Transacao(bool AutoDetectChangesEnabled, string nomeConexao)
        {
            ctx = new Context(nomeConexao);
            isTransactionOpen = false;
            this.ctx.Configuration.LazyLoadingEnabled = false;
            this.ctx.Configuration.AutoDetectChangesEnabled = AutoDetectChangesEnabled;
            this.ctx.Configuration.ProxyCreationEnabled = false;
        }

        public Context getContext()
        {
            return this.ctx;
        }

        public bool isOpenTransaction()
        {
            return isTransactionOpen;
        }

        public ITransacao begin()
        {
            // ReadCommitted never reads other sessions' uncommitted changes, but rows may change
            // between two reads.
            transaction = this.ctx.Database.BeginTransaction(IsolationLevel.ReadCommitted);
            open();
            return this;
        }

        public void rollback()
        {
            if (isTransactionOpen)
            {
                if (transaction != null)
                {
                    transaction.Rollback();
                }
                // Dispose also disposes the context, so this instance cannot be reused after a
                // rollback.
                this.Dispose();
            }
            close();
        }

        public void commit()
        {
            try
            {
                if (isTransactionOpen)
                {
                    if (ctx != null)
                    {
                        // SaveChanges runs inside the open transaction, so its SQL becomes
                        // permanent only with the Commit below.
                        saveChange();
                    }

                    if (transaction != null)
                    {
                        transaction.Commit();
                    }

                    this.Dispose();
                }
            }
            catch (Exception e)
            {
                // Failures from saveChange reach this point after saveChange has already logged
                // them and rolled back, so they are logged a second time.
                log.error(this.ToString(), e);
                throw e;
            }
            close();
        }

        public void saveChange()
        {
            try
            {
                this.ctx.SaveChanges();
            }
            catch (DbEntityValidationException ex)
            {
                FormattedDbEntityValidationException fe = new FormattedDbEntityValidationException(ex);
                log.error(this.ToString(), fe);

				// Retain the original too:
				log.error(this.ToString(), ex);
                // Rolling back here disposes the context and clears the flag, so a later commit or
                // rollback by the caller does nothing more.
                this.rollback();
                throw fe;
            }
            catch (DbUpdateException du)
            {
                FormattedDbUpdateException fdue = new FormattedDbUpdateException(du);
                log.error(this.ToString(), fdue);
                this.rollback();
                throw fdue;
            }
        }

        /// <summary>
        /// Disposes the transaction before the context that owns its connection, then clears the
        /// flag.
        /// </summary>
        public void Dispose()
        {
            if (transaction != null)
            {
                transaction.Dispose();
            }
            if (ctx != null)
            {
                ctx.Dispose();
            }
            this.close();
        }

        private bool open()
        {
            isTransactionOpen = true;
            return isTransactionOpen;
        }

        private bool close()
        {
            isTransactionOpen = false;
            return isTransactionOpen;
        }
    }
}
