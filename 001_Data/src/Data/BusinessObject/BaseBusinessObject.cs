/*
 * Gives each business object an entity context, which it either creates and later disposes of
 * itself or borrows from a caller who keeps ownership. It also has reflection helpers that trim an
 * entity's strings and copy plain values from one entity onto another.
 */
using BELTELIO.Data.Models;
using System;
using System.Linq;

namespace BELTELIO.Data
{
    public abstract class BaseBusinessObject : IDisposable
    {
        protected readonly beltelioEntities _db;
        /// <summary>
        /// True only when the parameterless constructor created the context. Dispose frees the
        /// context only then, so a context passed in stays usable for its owner and for other
        /// objects sharing it.
        /// </summary>
        private readonly bool _ownsDb;

        #region Constructors

        protected BaseBusinessObject()
        {
            _db = new beltelioEntities();
            _ownsDb = true;
        }

        protected BaseBusinessObject(beltelioEntities de)
        {
            _db = de;
        }

        #endregion Constructors

        public void Dispose()
        {
            if (_ownsDb)
            {
                _db.Dispose();
            }
        }

        protected static DateTime GetCurrentDateTime()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// Trims every string property of the entity.
        /// </summary>
        protected static void TrimAllStrings(object entity)
        {
            // Only read-write string properties are touched, and a null stays null; "a " becomes
            // "a".
            foreach (var p in entity.GetType().GetProperties().Where(p => p.PropertyType == typeof(string) && p.CanRead && p.CanWrite))
            {
                var value = (string)p.GetValue(entity);
                if (value != null)
                {
                    p.SetValue(entity, value.Trim());
                }
            }
        }

        /// <summary>
        /// Copies the plain values (not the navigation properties) of source onto target, except the excluded ones.
        /// </summary>
        protected static void UpdateProperties(object target, object source, params string[] excluded)
        {
            foreach (var p in target.GetType().GetProperties().Where(p => p.CanRead && p.CanWrite && !excluded.Contains(p.Name)))
            {
                // Nullable value types are unwrapped, so an int? or DateTime? property is copied
                // too. Reference types other than string, such as navigation properties and
                // collections, are left as they are.
                var type = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                if (type.IsValueType || type == typeof(string))
                {
                    // The value is read from the source's property of the same name, so the source
                    // must have such a property for each one copied.
                    p.SetValue(target, source.GetType().GetProperty(p.Name).GetValue(source));
                }
            }
        }
    }
}
