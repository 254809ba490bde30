/*
 * Contract for a disposable unit of work with begin, commit, rollback, save and its Context.
 */
using System;

namespace DAL
{
    public interface ITransacao : IDisposable
    {
        ITransacao begin();
        void rollback();
        void commit();
        Context getContext();
        bool isOpenTransaction();
        void saveChange();
    }

}
