// Stand-in for the SQL generation of FirebirdClient 2.5's EF provider (absent from 10.x): turns the store
// command trees that Entity Framework (Mono's System.Data.Entity) builds into Firebird 3 SQL. Queries (LINQ,
// Load of collections and references, Refresh, GetObjectByKey) become SELECTs over derived tables; SaveChanges
// becomes INSERT, UPDATE and DELETE statements whose values are parameters.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Common.CommandTrees;
using System.Data.Metadata.Edm;
using System.Globalization;
using System.Linq;
using System.Text;

namespace FirebirdEntity
{
    internal class FbSqlGenerator
    {
        /// <summary>What an expression stands for in SQL: a value (Sql), or a row or entity of named members.</summary>
        private class Shape
        {
            public string Sql;
            public List<string> Names;
            public List<Shape> Members;

            public Shape(string sql)
            {
                Sql = sql;
            }

            public Shape(List<string> names, List<Shape> members)
            {
                Names = names;
                Members = members;
            }

            public Shape Member(string name)
            {
                int index = Names == null ? -1 : Names.IndexOf(name);
                if (index < 0)
                    throw new NotSupportedException("No member " + name + " in this part of the query");
                return Members[index];
            }

            public void Leaves(List<string> sql)
            {
                if (Members == null)
                    sql.Add(Sql);
                else
                    foreach (Shape member in Members)
                        member.Leaves(sql);
            }

            /// <summary>The same shape with its values renamed in turn.</summary>
            public Shape Rename(Func<string> nextName)
            {
                if (Members == null)
                    return new Shape(nextName());
                return new Shape(Names, Members.Select(m => m.Rename(nextName)).ToList());
            }
        }

        /// <summary>A SELECT being built: a relational expression's rows.</summary>
        private class Select
        {
            public string From;
            public bool FromIsJoin;
            public Shape Element;
            public List<string> Where = new List<string>();
            public List<string> GroupBy;
            public List<string> OrderBy;
            public bool Distinct;
            public bool Projected;
            public string First;
            public string Skip;

            public bool IsPlainFrom
            {
                get { return Where.Count == 0 && GroupBy == null && OrderBy == null && !Distinct && !Projected && First == null && Skip == null; }
            }
        }

        private readonly List<KeyValuePair<string, Shape>> _Scope = new List<KeyValuePair<string, Shape>>();
        private readonly Dictionary<string, TypeUsage> _QueryParameters = new Dictionary<string, TypeUsage>();
        private readonly List<DbParameter> _Parameters = new List<DbParameter>();
        private bool _ConstantsAsParameters;
        private int _AliasCount;

        public static string Generate(DbCommandTree tree, out List<DbParameter> parameters, out CommandType commandType)
        {
            FbSqlGenerator generator = new FbSqlGenerator();
            foreach (KeyValuePair<string, TypeUsage> parameter in tree.Parameters)
                generator._QueryParameters[parameter.Key] = parameter.Value;
            commandType = CommandType.Text;
            string sql;
            if (tree is DbQueryCommandTree)
                sql = generator.Query(((DbQueryCommandTree)tree).Query);
            else if (tree is DbInsertCommandTree)
                sql = generator.Insert((DbInsertCommandTree)tree);
            else if (tree is DbUpdateCommandTree)
                sql = generator.Update((DbUpdateCommandTree)tree);
            else if (tree is DbDeleteCommandTree)
                sql = generator.Delete((DbDeleteCommandTree)tree);
            else
                throw new NotSupportedException("Firebird EF stand-in: no SQL for " + tree.GetType().Name);
            parameters = generator._Parameters;
            return sql;
        }

        //----------------------------------------- Statements

        private string Query(DbExpression query)
        {
            Select select = Rel(query);
            List<string> columns = new List<string>();
            select.Element.Leaves(columns);
            return Render(select, columns);
        }

        private string Insert(DbInsertCommandTree tree)
        {
            _ConstantsAsParameters = true;
            string table = TableName(tree.Target);
            Bind(tree.Target.VariableName, Columns(tree.Target), null);
            List<string> columns = new List<string>(), values = new List<string>();
            foreach (DbSetClause clause in tree.SetClauses)
            {
                columns.Add(Sql(clause.Property));
                values.Add(Sql(clause.Value));
            }
            return "INSERT INTO " + table + " (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", values) + ")";
        }

        private string Update(DbUpdateCommandTree tree)
        {
            _ConstantsAsParameters = true;
            string table = TableName(tree.Target);
            Bind(tree.Target.VariableName, Columns(tree.Target), null);
            List<string> sets = new List<string>();
            foreach (DbSetClause clause in tree.SetClauses)
                sets.Add(Sql(clause.Property) + " = " + Sql(clause.Value));
            if (sets.Count == 0)
            {
                // nothing to change but the row must be found: set a column to itself
                string column = Columns(tree.Target).Members[0].Sql;
                sets.Add(column + " = " + column);
            }
            return "UPDATE " + table + " SET " + string.Join(", ", sets) + " WHERE " + Sql(tree.Predicate);
        }

        private string Delete(DbDeleteCommandTree tree)
        {
            _ConstantsAsParameters = true;
            string table = TableName(tree.Target);
            Bind(tree.Target.VariableName, Columns(tree.Target), null);
            return "DELETE FROM " + table + " WHERE " + Sql(tree.Predicate);
        }

        /// <summary>The columns of a DML target, unqualified.</summary>
        private static Shape Columns(DbExpressionBinding target)
        {
            EntitySetBase set = ((DbScanExpression)target.Expression).Target;
            List<string> names = set.ElementType.Members.Select(m => m.Name).ToList();
            return new Shape(names, names.Select(n => new Shape(Quote(n))).ToList());
        }

        private static string TableName(DbExpressionBinding target)
        {
            return TableName(((DbScanExpression)target.Expression).Target);
        }

        private static string TableName(EntitySetBase set)
        {
            MetadataProperty property;
            if (set.MetadataProperties.TryGetValue("DefiningQuery", false, out property) && property.Value is string)
                return "(" + (string)property.Value + ")";
            if (set.MetadataProperties.TryGetValue("Table", false, out property) && property.Value is string && ((string)property.Value).Length > 0)
                return Quote((string)property.Value);
            return Quote(set.Name);
        }

        private static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        //----------------------------------------- Rows

        private string NextAlias()
        {
            return "A" + (++_AliasCount);
        }

        private void Bind(string variable, Shape shape, Action body)
        {
            _Scope.Add(new KeyValuePair<string, Shape>(variable, shape));
            if (body != null)
            {
                body();
                _Scope.RemoveAt(_Scope.Count - 1);
            }
        }

        private string Render(Select select, List<string> columns)
        {
            StringBuilder sql = new StringBuilder("SELECT ");
            if (select.First != null)
                sql.Append("FIRST (").Append(select.First).Append(") ");
            if (select.Skip != null)
                sql.Append("SKIP (").Append(select.Skip).Append(") ");
            if (select.Distinct)
                sql.Append("DISTINCT ");
            if (columns.Count == 0)
                columns.Add("1");
            for (int i = 0; i < columns.Count; i++)
            {
                if (i > 0)
                    sql.Append(", ");
                sql.Append(TypedParameter(columns[i])).Append(" AS \"C").Append(i + 1).Append("\"");
            }
            sql.Append(" FROM ").Append(select.From);
            if (select.Where.Count > 0)
                sql.Append(" WHERE ").Append(string.Join(" AND ", select.Where));
            if (select.GroupBy != null && select.GroupBy.Count > 0)
                sql.Append(" GROUP BY ").Append(string.Join(", ", select.GroupBy));
            if (select.OrderBy != null)
                sql.Append(" ORDER BY ").Append(string.Join(", ", select.OrderBy));
            return sql.ToString();
        }

        /// <summary>The rows of a SELECT as a derived table, to build on.</summary>
        private Select Wrap(Select select)
        {
            List<string> columns = new List<string>();
            select.Element.Leaves(columns);
            string alias = NextAlias();
            int column = 0;
            Select wrapped = new Select();
            wrapped.From = "(" + Render(select, columns) + ") " + alias;
            wrapped.Element = select.Element.Rename(() => alias + ".\"C" + (++column) + "\"");
            return wrapped;
        }

        private Select Rel(DbExpression e)
        {
            Select select;
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Scan:
                    {
                        EntitySetBase set = ((DbScanExpression)e).Target;
                        string alias = NextAlias();
                        List<string> names = set.ElementType.Members.Select(m => m.Name).ToList();
                        select = new Select();
                        select.From = TableName(set) + " " + alias;
                        select.Element = new Shape(names, names.Select(n => new Shape(alias + "." + Quote(n))).ToList());
                        return select;
                    }
                case DbExpressionKind.Filter:
                    {
                        DbFilterExpression filter = (DbFilterExpression)e;
                        select = Rel(filter.Input.Expression);
                        if (select.GroupBy != null || select.Distinct || select.First != null || select.Skip != null)
                            select = Wrap(select);
                        Bind(filter.Input.VariableName, select.Element, () => select.Where.Add(Sql(filter.Predicate)));
                        return select;
                    }
                case DbExpressionKind.Project:
                    {
                        DbProjectExpression project = (DbProjectExpression)e;
                        select = Rel(project.Input.Expression);
                        if (select.Distinct)
                            select = Wrap(select);
                        Bind(project.Input.VariableName, select.Element, () => select.Element = ShapeOf(project.Projection));
                        select.Projected = true;
                        return select;
                    }
                case DbExpressionKind.Sort:
                    {
                        DbSortExpression sort = (DbSortExpression)e;
                        select = Rel(sort.Input.Expression);
                        if (select.Distinct || select.First != null || select.Skip != null)
                            select = Wrap(select);
                        Bind(sort.Input.VariableName, select.Element, () => select.OrderBy = OrderBy(sort.SortOrder));
                        return select;
                    }
                case DbExpressionKind.Skip:
                    {
                        DbSkipExpression skip = (DbSkipExpression)e;
                        select = Rel(skip.Input.Expression);
                        if (select.Distinct || select.First != null || select.Skip != null)
                            select = Wrap(select);
                        Bind(skip.Input.VariableName, select.Element, () => select.OrderBy = OrderBy(skip.SortOrder));
                        select.Skip = Sql(skip.Count);
                        return select;
                    }
                case DbExpressionKind.Limit:
                    {
                        DbLimitExpression limit = (DbLimitExpression)e;
                        select = Rel(limit.Argument);
                        if (select.First != null)
                            select = Wrap(select);
                        select.First = Sql(limit.Limit);
                        return select;
                    }
                case DbExpressionKind.Distinct:
                    select = Rel(((DbDistinctExpression)e).Argument);
                    if (select.First != null || select.Skip != null || select.OrderBy != null)
                        select = Wrap(select);
                    select.Distinct = true;
                    return select;
                case DbExpressionKind.GroupBy:
                    return GroupBy((DbGroupByExpression)e);
                case DbExpressionKind.InnerJoin:
                case DbExpressionKind.LeftOuterJoin:
                case DbExpressionKind.FullOuterJoin:
                    {
                        DbJoinExpression join = (DbJoinExpression)e;
                        string kind = e.ExpressionKind == DbExpressionKind.InnerJoin ? " INNER JOIN "
                            : e.ExpressionKind == DbExpressionKind.LeftOuterJoin ? " LEFT OUTER JOIN " : " FULL OUTER JOIN ";
                        return Join(new[] { join.Left, join.Right }, kind, join.JoinCondition);
                    }
                case DbExpressionKind.CrossJoin:
                    return Join(((DbCrossJoinExpression)e).Inputs, " CROSS JOIN ", null);
                default:
                    throw new NotSupportedException("Firebird EF stand-in: no SQL for " + e.ExpressionKind);
            }
        }

        private List<string> OrderBy(IList<DbSortClause> sortOrder)
        {
            return sortOrder.Select(k => Sql(k.Expression) + (k.Ascending ? " ASC" : " DESC")).ToList();
        }

        private Select Join(IList<DbExpressionBinding> inputs, string kind, DbExpression condition)
        {
            Select join = new Select();
            List<string> names = new List<string>();
            List<Shape> members = new List<Shape>();
            for (int i = 0; i < inputs.Count; i++)
            {
                Select input = Rel(inputs[i].Expression);
                if (!input.IsPlainFrom || (i > 0 && input.FromIsJoin))
                    input = Wrap(input);
                join.From = i == 0 ? input.From : join.From + kind + input.From;
                names.Add(inputs[i].VariableName);
                members.Add(input.Element);
            }
            for (int i = 0; i < inputs.Count; i++)
                Bind(inputs[i].VariableName, members[i], null);
            if (condition != null)
                join.From += " ON " + Sql(condition);
            _Scope.RemoveRange(_Scope.Count - inputs.Count, inputs.Count);
            join.FromIsJoin = true;
            join.Element = new Shape(names, members);
            return join;
        }

        private Select GroupBy(DbGroupByExpression groupBy)
        {
            Select select = Rel(groupBy.Input.Expression);
            if (select.GroupBy != null || select.Distinct || select.First != null || select.Skip != null)
                select = Wrap(select);
            select.OrderBy = null;
            List<string> names = ((RowType)((CollectionType)groupBy.ResultType.EdmType).TypeUsage.EdmType).Properties.Select(p => p.Name).ToList();
            List<Shape> members = new List<Shape>();
            select.GroupBy = new List<string>();
            Bind(groupBy.Input.VariableName, select.Element, null);
            Bind(groupBy.Input.GroupVariableName, select.Element, null);
            foreach (DbExpression key in groupBy.Keys)
            {
                string sql = Sql(key);
                select.GroupBy.Add(sql);
                members.Add(new Shape(sql));
            }
            foreach (DbAggregate aggregate in groupBy.Aggregates)
            {
                DbFunctionAggregate function = aggregate as DbFunctionAggregate;
                if (function == null)
                    throw new NotSupportedException("Firebird EF stand-in: no SQL for " + aggregate.GetType().Name);
                string name = function.Function.Name.ToUpperInvariant();
                if (name == "BIGCOUNT")
                    name = "COUNT";
                string argument = function.Arguments.Count == 0 ? "*" : Sql(function.Arguments[0]);
                if (name == "COUNT" && !function.Distinct && function.Arguments.Count > 0 && function.Arguments[0] is DbConstantExpression)
                    argument = "*";
                members.Add(new Shape(name + "(" + (function.Distinct ? "DISTINCT " : "") + argument + ")"));
            }
            _Scope.RemoveRange(_Scope.Count - 2, 2);
            select.Element = new Shape(names, members);
            select.Projected = true;
            return select;
        }

        //----------------------------------------- Values

        private Shape ShapeOf(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.VariableReference:
                    {
                        string name = ((DbVariableReferenceExpression)e).VariableName;
                        for (int i = _Scope.Count - 1; i >= 0; i--)
                            if (_Scope[i].Key == name)
                                return _Scope[i].Value;
                        throw new NotSupportedException("Firebird EF stand-in: unbound " + name);
                    }
                case DbExpressionKind.Property:
                    {
                        DbPropertyExpression property = (DbPropertyExpression)e;
                        return ShapeOf(property.Instance).Member(property.Property.Name);
                    }
                case DbExpressionKind.NewInstance:
                    if (e.ResultType.EdmType is CollectionType)
                        break;
                    {
                        DbNewInstanceExpression row = (DbNewInstanceExpression)e;
                        StructuralType type = (StructuralType)e.ResultType.EdmType;
                        return new Shape(type.Members.Select(m => m.Name).ToList(), row.Arguments.Select(ShapeOf).ToList());
                    }
            }
            return new Shape(Sql(e));
        }

        private string Sql(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.VariableReference:
                case DbExpressionKind.Property:
                    {
                        Shape shape = ShapeOf(e);
                        if (shape.Sql == null)
                            throw new NotSupportedException("Firebird EF stand-in: a row used as a value");
                        return shape.Sql;
                    }
                case DbExpressionKind.Constant:
                    return Constant(((DbConstantExpression)e).Value, e.ResultType);
                case DbExpressionKind.Null:
                    return "CAST(NULL AS " + SqlType(e.ResultType) + ")";
                case DbExpressionKind.ParameterReference:
                    return "@" + ((DbParameterReferenceExpression)e).ParameterName;
                case DbExpressionKind.Equals: return Binary(e, " = ");
                case DbExpressionKind.NotEquals: return Binary(e, " <> ");
                case DbExpressionKind.LessThan: return Binary(e, " < ");
                case DbExpressionKind.LessThanOrEquals: return Binary(e, " <= ");
                case DbExpressionKind.GreaterThan: return Binary(e, " > ");
                case DbExpressionKind.GreaterThanOrEquals: return Binary(e, " >= ");
                case DbExpressionKind.And: return Binary(e, " AND ");
                case DbExpressionKind.Or: return Binary(e, " OR ");
                case DbExpressionKind.Not:
                    return "(NOT " + Sql(((DbNotExpression)e).Argument) + ")";
                case DbExpressionKind.IsNull:
                    return "(" + TypedParameter(Sql(((DbIsNullExpression)e).Argument)) + " IS NULL)";
                case DbExpressionKind.IsEmpty:
                    {
                        Select select = Rel(((DbIsEmptyExpression)e).Argument);
                        List<string> columns = new List<string>();
                        select.Element.Leaves(columns);
                        return "(NOT EXISTS (" + Render(select, columns) + "))";
                    }
                case DbExpressionKind.Element:
                    {
                        Select select = Rel(((DbElementExpression)e).Argument);
                        List<string> columns = new List<string>();
                        select.Element.Leaves(columns);
                        if (columns.Count != 1)
                            throw new NotSupportedException("Firebird EF stand-in: a subquery of " + columns.Count + " columns used as a value");
                        return "(" + Render(select, columns) + ")";
                    }
                case DbExpressionKind.Like:
                    {
                        DbLikeExpression like = (DbLikeExpression)e;
                        string sql = "(" + Sql(like.Argument) + " LIKE " + Sql(like.Pattern);
                        if (like.Escape.ExpressionKind != DbExpressionKind.Null)
                            sql += " ESCAPE " + Sql(like.Escape);
                        return sql + ")";
                    }
                case DbExpressionKind.Plus: return Arithmetic(e, " + ");
                case DbExpressionKind.Minus: return Arithmetic(e, " - ");
                case DbExpressionKind.Multiply: return Arithmetic(e, " * ");
                case DbExpressionKind.Divide: return Arithmetic(e, " / ");
                case DbExpressionKind.Modulo:
                    {
                        IList<DbExpression> arguments = ((DbArithmeticExpression)e).Arguments;
                        return "MOD(" + Sql(arguments[0]) + ", " + Sql(arguments[1]) + ")";
                    }
                case DbExpressionKind.UnaryMinus:
                    return "(-" + Sql(((DbArithmeticExpression)e).Arguments[0]) + ")";
                case DbExpressionKind.Case:
                    {
                        DbCaseExpression caseExpression = (DbCaseExpression)e;
                        StringBuilder sql = new StringBuilder("CASE");
                        for (int i = 0; i < caseExpression.When.Count; i++)
                            sql.Append(" WHEN ").Append(Sql(caseExpression.When[i])).Append(" THEN ").Append(Sql(caseExpression.Then[i]));
                        return sql.Append(" ELSE ").Append(Sql(caseExpression.Else)).Append(" END").ToString();
                    }
                case DbExpressionKind.Cast:
                    return "CAST(" + Sql(((DbCastExpression)e).Argument) + " AS " + SqlType(e.ResultType) + ")";
                case DbExpressionKind.Function:
                    return Function((DbFunctionExpression)e);
            }
            throw new NotSupportedException("Firebird EF stand-in: no SQL for " + e.ExpressionKind);
        }

        private string Binary(DbExpression e, string op)
        {
            DbBinaryExpression binary = (DbBinaryExpression)e;
            return "(" + Sql(binary.Left) + op + Sql(binary.Right) + ")";
        }

        private string Arithmetic(DbExpression e, string op)
        {
            IList<DbExpression> arguments = ((DbArithmeticExpression)e).Arguments;
            return "(" + Sql(arguments[0]) + op + Sql(arguments[1]) + ")";
        }

        /// <summary>A bare parameter where Firebird cannot tell its type (select list, IS NULL) gets a cast.</summary>
        private string TypedParameter(string sql)
        {
            if (sql.StartsWith("@") && _QueryParameters.ContainsKey(sql.Substring(1)))
                return "CAST(" + sql + " AS " + SqlType(_QueryParameters[sql.Substring(1)]) + ")";
            return sql;
        }

        private string Function(DbFunctionExpression e)
        {
            List<string> a = e.Arguments.Select(Sql).ToList();
            if (e.Function.NamespaceName != "Edm")
                return e.Function.Name + "(" + string.Join(", ", a) + ")";
            switch (e.Function.Name)
            {
                case "Concat": return "(" + a[0] + " || " + a[1] + ")";
                case "Contains": return "(POSITION(" + a[1] + " IN " + a[0] + ") > 0)";
                case "StartsWith": return "(" + a[0] + " STARTING WITH " + a[1] + ")";
                case "EndsWith": return "(RIGHT(" + a[0] + ", CHAR_LENGTH(" + a[1] + ")) = " + a[1] + ")";
                case "IndexOf": return "POSITION(" + a[0] + " IN " + a[1] + ")";
                case "Length": return "CHAR_LENGTH(" + a[0] + ")";
                case "Substring": return "SUBSTRING(" + a[0] + " FROM " + a[1] + " FOR " + a[2] + ")";
                case "Left": return "LEFT(" + a[0] + ", " + a[1] + ")";
                case "Right": return "RIGHT(" + a[0] + ", " + a[1] + ")";
                case "ToUpper": return "UPPER(" + a[0] + ")";
                case "ToLower": return "LOWER(" + a[0] + ")";
                case "Trim": return "TRIM(" + a[0] + ")";
                case "Abs": return "ABS(" + a[0] + ")";
            }
            throw new NotSupportedException("Firebird EF stand-in: no SQL for Edm." + e.Function.Name);
        }

        private string Constant(object value, TypeUsage type)
        {
            if (_ConstantsAsParameters)
            {
                string name = "p" + _Parameters.Count;
                _Parameters.Add(FbEntityProviderServices.CreateParameter(name, type, value));
                return "@" + name;
            }
            CultureInfo invariant = CultureInfo.InvariantCulture;
            if (value is string)
                return "'" + ((string)value).Replace("'", "''") + "'";
            if (value is bool)
                return (bool)value ? "TRUE" : "FALSE";
            if (value is double || value is float)
            {
                string sql = ((IFormattable)value).ToString("R", invariant);
                return sql.Contains("E") ? sql : sql + "E0";
            }
            if (value is DateTime)
                return "TIMESTAMP '" + ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.ffff", invariant) + "'";
            if (value is TimeSpan)
                return "TIME '" + new DateTime(((TimeSpan)value).Ticks).ToString("HH:mm:ss.ffff", invariant) + "'";
            if (value is Guid)
                return "CHAR_TO_UUID('" + value + "')";
            if (value is byte[])
                return "X'" + BitConverter.ToString((byte[])value).Replace("-", "") + "'";
            return ((IFormattable)value).ToString(null, invariant);
        }

        /// <summary>The Firebird type for a CAST to an EF type.</summary>
        private static string SqlType(TypeUsage type)
        {
            PrimitiveType primitive = type.EdmType as PrimitiveType;
            if (primitive == null)
                throw new NotSupportedException("Firebird EF stand-in: no Firebird type for " + type.EdmType.FullName);
            Facet facet;
            switch (primitive.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.SByte:
                case PrimitiveTypeKind.Int16: return "SMALLINT";
                case PrimitiveTypeKind.Int32: return "INTEGER";
                case PrimitiveTypeKind.Int64: return "BIGINT";
                case PrimitiveTypeKind.Single: return "FLOAT";
                case PrimitiveTypeKind.Double: return "DOUBLE PRECISION";
                case PrimitiveTypeKind.Boolean: return "BOOLEAN";
                case PrimitiveTypeKind.DateTime: return primitive.Name == "date" ? "DATE" : "TIMESTAMP";
                case PrimitiveTypeKind.Time: return "TIME";
                case PrimitiveTypeKind.Binary: return "BLOB";
                case PrimitiveTypeKind.Guid: return "CHAR(16) CHARACTER SET OCTETS";
                case PrimitiveTypeKind.Decimal:
                    Facet scale;
                    if (type.Facets.TryGetValue("Precision", false, out facet) && facet.Value is byte
                        && type.Facets.TryGetValue("Scale", false, out scale) && scale.Value is byte)
                        return "DECIMAL(" + facet.Value + ", " + scale.Value + ")";
                    return "DECIMAL(18, 4)";
                case PrimitiveTypeKind.String:
                    if (primitive.Name == "clob")
                        return "BLOB SUB_TYPE TEXT";
                    int length = FbEntityProviderManifest.MaxVarcharLength;
                    if (type.Facets.TryGetValue("MaxLength", false, out facet) && !facet.IsUnbounded && facet.Value is int)
                        length = Math.Min((int)facet.Value, length);
                    return (primitive.Name == "char" ? "CHAR(" : "VARCHAR(") + length + ")";
            }
            throw new NotSupportedException("Firebird EF stand-in: no Firebird type for " + primitive.PrimitiveTypeKind);
        }
    }
}
