/*
 * Wraps one Nirou_EnsEntities context, created by the constructor and held until Dispose, to add,
 * update, delete, find and query clerk records. Write methods either save at once and report
 * whether any row changed, or, with autoSave false, only stage the change for a later Save call on
 * the same instance. Failures are caught and signalled by false, null or -1 instead of being
 * thrown.
 */
using System;
using System.Data;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using QuadaVik.Models.DomainModel;
using System.Linq.Expressions;
using QuadaVik.Models.EntityModels;

namespace QuadaVik.Models.Repositories
{
    public  class ClercksRepository:IDisposable
    {
        /// <summary>
        /// Shared by every method; after disposal it is null, and later calls end in their catch
        /// blocks.
        /// </summary>
        private Nirou_EnsEntities db = null;

        #region Constructor
        public ClercksRepository()
        {
            db = new Nirou_EnsEntities();
        }
        #endregion

        #region CRUD
        public bool Add(Clerck entity, bool autoSave = true)
        {
            try
            {
                db.Clercks.Add(entity);
                // Convert.ToBoolean turns the affected-row count into the result: 1 gives true, 0
                // gives false. With autoSave false the add stays pending and false is returned
                // even though nothing failed.
                if (autoSave)
                    return Convert.ToBoolean(db.SaveChanges());
                else
                    return false;
            }
            catch
            {
                // Detaching drops the failed entity from tracking so a later Save on this context
                // does not retry it.
                if (entity != null && db != null)
                    db.Entry(entity).State = EntityState.Detached;
                return false;
            }
        }

        public bool Update(Clerck entity, bool autoSave = true)
        {
            try
            {
                db.Clercks.Attach(entity);
                // Marking the whole entity Modified writes every mapped column, so properties the
                // caller left unset overwrite stored values.
                db.Entry(entity).State = EntityState.Modified;
                if (autoSave)
                    return Convert.ToBoolean(db.SaveChanges());
                else
                    return false;
            }
            catch
            {
                if (entity != null && db != null)
                    db.Entry(entity).State = EntityState.Detached;
                return false;
            }
        }

        public bool Delete(Clerck entity, bool autoSave = true)
        {
            try
            {
                db.Entry(entity).State = EntityState.Deleted;
                if (autoSave)
                    return Convert.ToBoolean(db.SaveChanges());
                else
                    return false;
            }
            catch
            {
                if (entity != null && db != null)
                    db.Entry(entity).State = EntityState.Detached;
                return false;
            }
        }

        /// <summary>
        /// If Find returns null, Entry throws, the catch sees a null entity and the method returns
        /// false without detaching anything.
        /// </summary>
        public bool Delete(int id, bool autoSave = true)
        {
            Clerck entity = null;
            try
            {
                entity = db.Clercks.Find(id);
                db.Entry(entity).State = EntityState.Deleted;
                if (autoSave)
                    return Convert.ToBoolean(db.SaveChanges());
                else
                    return false;
            }
            catch
            {
                if (entity != null && db != null)
                    db.Entry(entity).State = EntityState.Detached;
                return false;
            }
        }

        public Clerck Find(int id)
        {
            try
            {
                return db.Clercks.Find(id);
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// The query is deferred and runs when the caller enumerates it, so the context must not be
        /// disposed before then.
        /// </summary>
        public IQueryable<Clerck> Where(System.Linq.Expressions.Expression<Func<Clerck, bool>> predicate)
        {
            try
            {
                return db.Clercks.Where(predicate);
            }
            catch
            {
                return null;
            }


        }
        public IQueryable<Clerck> Select()
        {
            try
            {
                return db.Clercks.AsQueryable();
            }
            catch
            {
                return null;
            }
        }

        public IQueryable<TResult> Select<TResult>(Expression<Func<Clerck, TResult>> selector)
        {
            try
            {
                return db.Clercks.Select(selector);
            }
            catch
            {
                return null;
            }
        }
        #endregion
        /// <summary>
        /// Returns the highest Personal_Code, 0 when the table is empty and -1 if either query
        /// fails; with codes 5, 12 and 7 it returns 12.
        /// </summary>
        public int GetLastIdentity()
        {
            try
            {
                if (db.Clercks.Any())
                {
                    return db.Clercks.OrderByDescending(p => p.Personal_Code).First().Personal_Code;
                }
                else
                {
                    return 0;
                }
            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// Commits changes staged by autoSave false calls and returns the number of affected rows,
        /// or -1 on failure.
        /// </summary>
        public int Save()
        {
            try
            {
                return db.SaveChanges();
            }
            catch
            {
                return -1;
            }

        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the explicit path disposes the context; the finalizer passes false and releases
        /// nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (db != null)
                {
                    db.Dispose();
                    db = null;
                }
            }
        }

        ~ClercksRepository()
        {
            Dispose(false);
        }
    }
}
