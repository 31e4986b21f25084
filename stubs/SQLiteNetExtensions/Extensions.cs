// Stand-in for the SQLiteNetExtensions package, which no registry here serves: reads and writes rows together with
// their relationship properties through sqlite-net; `recursive` follows the relationships that cascade.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using SQLite;
using SQLiteNetExtensions.Attributes;

namespace SQLiteNetExtensions.Extensions
{
    public static class RelationshipExtensions
    {
        public static List<T> GetAllWithChildren<T>(this SQLiteConnection conn, Expression<Func<T, bool>> filter = null, bool recursive = false) where T : new()
        {
            var query = conn.Table<T>();
            var elements = (filter == null ? query : query.Where(filter)).ToList();
            foreach (var element in elements)
                GetChildren(conn, element, recursive, new HashSet<string>());
            return elements;
        }

        public static void InsertOrReplaceWithChildren(this SQLiteConnection conn, object element, bool recursive = false)
        {
            Write(conn, element, recursive, e => InsertOrReplace(conn, e));
        }

        public static void InsertOrReplaceAllWithChildren(this SQLiteConnection conn, IEnumerable elements, bool recursive = false)
        {
            foreach (var element in elements)
                Write(conn, element, recursive, e => InsertOrReplace(conn, e));
        }

        /// <summary>Updates the row and the keys that link it to its related rows (these must be stored already).</summary>
        public static void UpdateWithChildren(this SQLiteConnection conn, object element)
        {
            Write(conn, element, false, e => conn.Update(e));
        }

        static void GetChildren(SQLiteConnection conn, object element, bool recursive, HashSet<string> read)
        {
            var map = conn.GetMapping(element.GetType());
            if (map.PK != null && !read.Add(map.TableName + ":" + map.PK.GetValue(element)))
                return;
            foreach (var r in Relations(element.GetType()))
            {
                var targetMap = conn.GetMapping(r.Target);
                object value;
                if (r.LocalKey != null)
                {
                    var key = r.LocalKey.GetValue(element);
                    value = key == null ? null : conn.Find(key, targetMap);
                }
                else
                {
                    var rows = conn.Query(targetMap, $"select * from \"{targetMap.TableName}\" where \"{Column(targetMap, r.RemoteKey)}\" = ?",
                        ConvertKey(PrimaryKey(map).GetValue(element), r.RemoteKey.PropertyType));
                    value = r.Many ? ToCollection(r.Property.PropertyType, r.Target, rows) : rows.FirstOrDefault();
                }
                r.Property.SetValue(element, value);
                if (recursive && r.Cascades(CascadeOperation.CascadeRead))
                    foreach (var child in Items(value))
                        GetChildren(conn, child, true, read);
            }
        }

        static void Write(SQLiteConnection conn, object element, bool recursive, Action<object> save)
        {
            var relations = Relations(element.GetType()).ToList();
            foreach (var r in relations.Where(r => r.LocalKey != null))
            {
                var target = r.Property.GetValue(element);
                if (target == null)
                    continue;
                if (recursive && r.Cascades(CascadeOperation.CascadeInsert))
                    Write(conn, target, true, e => InsertOrReplace(conn, e));
                r.LocalKey.SetValue(element, ConvertKey(PrimaryKey(conn.GetMapping(r.Target)).GetValue(target), r.LocalKey.PropertyType));
            }
            save(element);

            var map = conn.GetMapping(element.GetType());
            foreach (var r in relations.Where(r => r.RemoteKey != null))
            {
                var value = r.Property.GetValue(element);
                if (value == null)
                    continue;
                var targetMap = conn.GetMapping(r.Target);
                var column = Column(targetMap, r.RemoteKey);
                var childKey = ConvertKey(PrimaryKey(map).GetValue(element), r.RemoteKey.PropertyType);
                // Rows no longer in the relationship are unlinked, those in it linked to this row.
                conn.Execute($"update \"{targetMap.TableName}\" set \"{column}\" = null where \"{column}\" = ?", childKey);
                foreach (var child in Items(value))
                {
                    r.RemoteKey.SetValue(child, childKey);
                    if (recursive && r.Cascades(CascadeOperation.CascadeInsert))
                        Write(conn, child, true, e => InsertOrReplace(conn, e));
                    else
                        conn.Execute($"update \"{targetMap.TableName}\" set \"{column}\" = ? where \"{PrimaryKey(targetMap).Name}\" = ?", childKey, targetMap.PK.GetValue(child));
                }
            }
        }

        class Relation
        {
            public PropertyInfo Property;
            public RelationshipAttribute Attribute;
            public bool Many;
            public Type Target;
            public PropertyInfo LocalKey;
            public PropertyInfo RemoteKey;

            public bool Cascades(CascadeOperation operation) => (Attribute.CascadeOperations & operation) != 0;
        }

        /// <summary>The relationships of a type: a OneToOne is linked by a key on this type, else by one on the other; a OneToMany by one on the other.</summary>
        static IEnumerable<Relation> Relations(Type type)
        {
            foreach (var property in type.GetProperties())
            {
                var attribute = property.GetCustomAttribute<RelationshipAttribute>(true);
                if (attribute == null)
                    continue;
                // Only OneToMany is read as a collection here. Every other relationship attribute
                // is resolved as one object through a [ForeignKey] on either type. A ManyToMany
                // property, which SQLiteNetExtensions links through an intermediate table, finds
                // no such key in this stub and throws.
                var r = new Relation { Property = property, Attribute = attribute, Many = attribute is OneToManyAttribute };
                r.Target = !r.Many ? property.PropertyType
                    : property.PropertyType.IsArray ? property.PropertyType.GetElementType() : property.PropertyType.GetGenericArguments()[0];
                r.LocalKey = r.Many ? null : KeyTo(type, r.Target);
                r.RemoteKey = r.LocalKey != null ? null : KeyTo(r.Target, type);
                if (r.LocalKey == null && r.RemoteKey == null)
                    throw new InvalidOperationException($"{type.Name}.{property.Name}: no [ForeignKey] links {type.Name} and {r.Target.Name}.");
                yield return r;
            }
        }

        static PropertyInfo KeyTo(Type owner, Type target)
        {
            // The foreign key named on the relationship attribute is not read. The first
            // [ForeignKey] property whose ForeignType is exactly the other type is taken, where
            // SQLiteNetExtensions uses the named key when one is given.
            return owner.GetProperties().FirstOrDefault(p => p.GetCustomAttribute<ForeignKeyAttribute>(true)?.ForeignType == target);
        }

        /// <summary>A row whose auto-increment key is not set yet is inserted (getting its key), any other replaced.</summary>
        static void InsertOrReplace(SQLiteConnection conn, object element)
        {
            var pk = conn.GetMapping(element.GetType()).PK;
            if (pk != null && pk.IsAutoInc && Equals(pk.GetValue(element), Activator.CreateInstance(pk.ColumnType)))
                conn.Insert(element);
            else
                conn.InsertOrReplace(element);
        }

        static TableMapping.Column PrimaryKey(TableMapping map)
        {
            return map.PK ?? throw new InvalidOperationException($"{map.MappedType.Name} has no [PrimaryKey] to link its rows by.");
        }

        static string Column(TableMapping map, PropertyInfo property)
        {
            return map.FindColumnWithPropertyName(property.Name).Name;
        }

        static object ConvertKey(object key, Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return key == null || type.IsInstanceOfType(key) ? key : Convert.ChangeType(key, type, CultureInfo.InvariantCulture);
        }

        static IEnumerable<object> Items(object value)
        {
            if (value is IEnumerable items)
                return items.Cast<object>();
            return value == null ? Enumerable.Empty<object>() : new[] { value };
        }

        static object ToCollection(Type collectionType, Type itemType, List<object> rows)
        {
            if (collectionType.IsArray)
            {
                var array = Array.CreateInstance(itemType, rows.Count);
                for (var i = 0; i < rows.Count; i++)
                    array.SetValue(rows[i], i);
                return array;
            }
            var list = (IList)Activator.CreateInstance(collectionType.IsInterface ? typeof(List<>).MakeGenericType(itemType) : collectionType);
            foreach (var row in rows)
                list.Add(row);
            return list;
        }
    }
}
