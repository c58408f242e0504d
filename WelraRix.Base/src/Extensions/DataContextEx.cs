/*
 * Extension methods that run LINQ to SQL work on a DataContext the caller already holds: reading a
 * whole entity table, fetching one row by integer primary key, and inserting a row. _GetEntity
 * asks PrimaryKeyName for the property whose Column attribute marks it as primary key. It then
 * builds an equality predicate at run time, so the lookup is sent to the database as a query.
 * _Create submits straight away through _SaveChanges, so any other changes pending in the same
 * context are written too.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Data.Linq;

namespace WelraRix.Base.Extensions
{
    ///<summary>
    ///
    ///Provides standard CRUD method calls for a data context.
    ///    
    ///Modified so the applied to an existing DataContext while also preserving the 
    ///context items between calls.
    ///</summary>
    public static class DataContextEx
    {
        public static List<T> _RetrieveList<T>(this DataContext dc) where T : class
        {
            return dc.GetTable<T>().ToList();
        }

        public static T _GetEntity<T>(this DataContext dc, int id) where T : class
        {
            // Don't care about the enitity, just want the data context to be aware of the metadata

            dc.GetTable<T>().FirstOrDefault();

            ParameterExpression parameterExpression = Expression.Parameter(typeof(T), "thisObj");

            // Builds thisObj => thisObj.<Key> == id, so an entity keyed on Id with id 7 gives
            // thisObj => thisObj.Id == 7. The key property must be an int, because
            // Expression.Equal rejects operands of different types.
            Expression<Func<T, bool>> selectionCriteria =
                                  Expression.Lambda<Func<T, bool>>(
                                  Expression.Equal(
                                  Expression.Property(
                                   parameterExpression,
                                  typeof(T).GetProperty(PrimaryKeyName<T>())),
                                   Expression.Constant(id)),
                                   new ParameterExpression[] { parameterExpression });

            return (dc.GetTable<T>().Where(selectionCriteria).FirstOrDefault());
        }

        public static void _Create<T>(this DataContext dc, T newEntity) where T : class
        {
            dc.GetTable<T>().InsertOnSubmit(newEntity);
            // Submitting right after InsertOnSubmit means the insert, and anything else the
            // context tracks, reaches the database before this method returns.
            dc._SaveChanges();
        }

        public static void _SaveChanges(this DataContext dc)
        {
            dc.SubmitChanges();
        }

        private static Type EntityType<T>() where T : class
        {
            return typeof(T);
        }

        /// <summary>
        /// Returns the name of the first property, in TypeDescriptor order, whose Column attribute
        /// has IsPrimaryKey set. With a composite key only that first part is used.
        /// </summary>
        private static string PrimaryKeyName<T>() where T : class
        {
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(EntityType<T>()))
            {
                if (property.Attributes[typeof(ColumnAttribute)] != null)
                {
                    if (((ColumnAttribute)EntityType<T>().GetProperty(property.DisplayName).GetCustomAttributes(
                               typeof(ColumnAttribute), true)[0]).IsPrimaryKey)
                    {
                        return property.DisplayName;
                    }
                }
            }
            return string.Empty;
        }
    }
}
