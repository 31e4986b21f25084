// Stand-in for the SQLiteNetExtensions package, which no registry here serves: the attributes that mark a property
// as a relationship to rows of another table (linked by a [ForeignKey] property on one side) and what cascades.
using System;
using SQLite;

namespace SQLiteNetExtensions.Attributes
{
    [Flags]
    public enum CascadeOperation
    {
        None = 0,
        CascadeRead = 1,
        CascadeInsert = 2,
        CascadeDelete = 4,
        All = CascadeRead | CascadeInsert | CascadeDelete
    }

    /// <summary>A relationship is no column of its own: sqlite-net ignores it, the WithChildren extensions fill and store it.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public abstract class RelationshipAttribute : IgnoreAttribute
    {
        public CascadeOperation CascadeOperations { get; set; }
    }

    /// <summary>A list of the rows of another table whose [ForeignKey] holds this row's primary key.</summary>
    public class OneToManyAttribute : RelationshipAttribute
    {
    }

    /// <summary>One row of another table, linked by a [ForeignKey] on either side.</summary>
    public class OneToOneAttribute : RelationshipAttribute
    {
    }

    /// <summary>The property holds the primary key of a row of ForeignType.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ForeignKeyAttribute : Attribute
    {
        public ForeignKeyAttribute(Type foreignType)
        {
            ForeignType = foreignType;
        }

        public Type ForeignType { get; }
    }
}
