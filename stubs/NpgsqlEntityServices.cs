// Stand-in for the Entity Framework 4 provider services that Npgsql no longer ships and no
// registry serves: a DbProviderFactory over Npgsql that hands System.Data.Entity its
// DbProviderServices, which turn EF's command trees into PostgreSQL SQL. It also lends
// Mono's System.Data.Entity the schema resources its assembly lacks, from EntityFramework 6.
namespace NpgsqlEntityServices
{
    using System;
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Data.Common.CommandTrees;
    using System.Data.Metadata.Edm;
    using System.IO;
    using System.Linq;
    using System.Xml;
    using Npgsql;

    public sealed class ProviderFactory : DbProviderFactory, IServiceProvider
    {
        public static readonly ProviderFactory Instance = new ProviderFactory();

        static ProviderFactory()
        {
            AppDomain.CurrentDomain.ResourceResolve += (sender, e) =>
                e.Name.StartsWith("System.Data.Resources.") ? typeof(System.Data.Entity.DbContext).Assembly : null;
        }

        public override DbConnection CreateConnection()
        {
            return new NpgsqlConnection();
        }

        public object GetService(Type serviceType)
        {
            return serviceType == typeof(DbProviderServices) ? ProviderServices.Instance : null;
        }
    }

    sealed class ProviderServices : DbProviderServices
    {
        internal static readonly ProviderServices Instance = new ProviderServices();

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            // Here the token is fixed and the connection is ignored. Npgsql's own provider
            // services derive the token from the server version that the connection reports.
            return "15";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return new ProviderManifest();
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var command = new NpgsqlCommand();
            foreach (var parameter in commandTree.Parameters)
                command.Parameters.Add(new NpgsqlParameter { ParameterName = parameter.Key });
            command.CommandText = new SqlGenerator(command).Generate(commandTree);
            return CreateCommandDefinition(command);
        }
    }

    sealed class ProviderManifest : DbXmlEnabledProviderManifest
    {
        /// <summary>
        /// Only int4 and text are declared. For any other primitive kind, GetStoreType finds no
        /// match and First throws. Npgsql's own manifest maps many more PostgreSQL types.
        /// </summary>
        const string Types = "<ProviderManifest Namespace='Npgsql' xmlns='http://schemas.microsoft.com/ado/2006/04/edm/providermanifest'><Types>"
            + "<Type Name='int4' PrimitiveTypeKind='Int32'/><Type Name='text' PrimitiveTypeKind='String'><FacetDescriptions>"
            + "<MaxLength Constant='true' DefaultValue='1073741823'/><Unicode Constant='true' DefaultValue='true'/><FixedLength Constant='true' DefaultValue='false'/>"
            + "</FacetDescriptions></Type></Types></ProviderManifest>";

        internal ProviderManifest() : base(XmlReader.Create(new StringReader(Types)))
        {
        }

        protected override XmlReader GetDbInformation(string informationType)
        {
            // No store schema information is ever supplied here. Npgsql's provider returns its
            // store schema definition and mapping instead of throwing.
            throw new NotSupportedException(informationType);
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            var type = PrimitiveType.GetEdmPrimitiveType(((PrimitiveType)storeType.EdmType).PrimitiveTypeKind);
            return type.PrimitiveTypeKind == PrimitiveTypeKind.String ? TypeUsage.CreateStringTypeUsage(type, true, false) : TypeUsage.CreateDefaultTypeUsage(type);
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            return TypeUsage.CreateDefaultTypeUsage(GetStoreTypes().First(t => t.PrimitiveTypeKind == kind));
        }
    }

    /// <summary>
    /// Only scans, filters, projections, sorts and limits are translated, together with
    /// comparisons, AND, OR, NOT, properties, constants, parameters and NULL. Any other expression
    /// kind throws NotSupportedException, whereas Npgsql's generator also handles joins, functions,
    /// arithmetic and more.
    /// </summary>
    sealed class SqlGenerator
    {
        static readonly Dictionary<DbExpressionKind, string> Operators = new Dictionary<DbExpressionKind, string>
        {
            { DbExpressionKind.Equals, "=" }, { DbExpressionKind.NotEquals, "<>" },
            { DbExpressionKind.LessThan, "<" }, { DbExpressionKind.LessThanOrEquals, "<=" },
            { DbExpressionKind.GreaterThan, ">" }, { DbExpressionKind.GreaterThanOrEquals, ">=" },
            { DbExpressionKind.And, "AND" }, { DbExpressionKind.Or, "OR" },
        };

        readonly NpgsqlCommand command;
        readonly Dictionary<string, string> aliases = new Dictionary<string, string>();

        internal SqlGenerator(NpgsqlCommand command)
        {
            this.command = command;
        }

        sealed class Select
        {
            public string From, Alias, Columns, Where, OrderBy, Limit;

            public override string ToString()
            {
                return "SELECT " + (Columns ?? "*") + " FROM " + From + (Where == null ? "" : " WHERE " + Where)
                    + (OrderBy == null ? "" : " ORDER BY " + OrderBy) + (Limit == null ? "" : " LIMIT " + Limit);
            }
        }

        internal string Generate(DbCommandTree tree)
        {
            var query = tree as DbQueryCommandTree;
            if (query != null)
                return Relation(query.Query).ToString();
            var target = ((DbModificationCommandTree)tree).Target;
            aliases[target.VariableName] = target.VariableName;
            var table = Quote(((DbScanExpression)target.Expression).Target.Name) + " AS " + Quote(target.VariableName);
            var insert = tree as DbInsertCommandTree;
            if (insert != null)
            {
                var clauses = insert.SetClauses.Cast<DbSetClause>().ToList();
                return "INSERT INTO " + table + " (" + string.Join(", ", clauses.Select(Column))
                    + ") VALUES (" + string.Join(", ", clauses.Select(c => Sql(c.Value))) + ")" + Returning(insert.Returning);
            }
            var update = tree as DbUpdateCommandTree;
            if (update != null)
                return "UPDATE " + table + " SET " + string.Join(", ", update.SetClauses.Cast<DbSetClause>().Select(c => Column(c) + " = " + Sql(c.Value)))
                    + " WHERE " + Sql(update.Predicate) + Returning(update.Returning);
            return "DELETE FROM " + table + " WHERE " + Sql(((DbDeleteCommandTree)tree).Predicate);
        }

        static string Column(DbSetClause clause)
        {
            return Quote(((DbPropertyExpression)clause.Property).Property.Name);
        }

        string Returning(DbExpression returning)
        {
            return returning == null ? "" : " RETURNING " + Columns(returning);
        }

        Select Relation(DbExpression e)
        {
            Select select;
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Scan:
                    return new Select { From = Quote(((DbScanExpression)e).Target.Name) };
                case DbExpressionKind.Filter:
                    var filter = (DbFilterExpression)e;
                    select = Bind(filter.Input, true);
                    select.Where = (select.Where == null ? "" : select.Where + " AND ") + Sql(filter.Predicate);
                    return select;
                case DbExpressionKind.Project:
                    var project = (DbProjectExpression)e;
                    select = Bind(project.Input, false);
                    select.Columns = Columns(project.Projection);
                    return select;
                case DbExpressionKind.Sort:
                    var sort = (DbSortExpression)e;
                    select = Bind(sort.Input, true);
                    select.OrderBy = string.Join(", ", sort.SortOrder.Select(k => Sql(k.Expression) + (k.Ascending ? "" : " DESC")));
                    return select;
                case DbExpressionKind.Limit:
                    var limit = (DbLimitExpression)e;
                    select = Relation(limit.Argument);
                    select.Limit = Sql(limit.Limit);
                    return select;
            }
            throw new NotSupportedException(e.ExpressionKind.ToString());
        }

        // Rows of the input keep their alias where the SELECT can take one more clause; else it becomes a subquery.
        Select Bind(DbExpressionBinding binding, bool wrapLimit)
        {
            var select = Relation(binding.Expression);
            if (select.Columns != null || wrapLimit && select.Limit != null)
                select = new Select { From = "(" + select + ")" };
            if (select.Alias == null)
            {
                select.From += " AS " + Quote(binding.VariableName);
                select.Alias = binding.VariableName;
            }
            aliases[binding.VariableName] = select.Alias;
            return select;
        }

        string Columns(DbExpression e)
        {
            var row = (RowType)e.ResultType.EdmType;
            return string.Join(", ", ((DbNewInstanceExpression)e).Arguments.Select((a, i) => Sql(a) + " AS " + Quote(row.Properties[i].Name)));
        }

        string Sql(DbExpression e)
        {
            string op;
            if (Operators.TryGetValue(e.ExpressionKind, out op))
            {
                var binary = (DbBinaryExpression)e;
                return "(" + Sql(binary.Left) + " " + op + " " + Sql(binary.Right) + ")";
            }
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Property:
                    var property = (DbPropertyExpression)e;
                    return Quote(aliases[((DbVariableReferenceExpression)property.Instance).VariableName]) + "." + Quote(property.Property.Name);
                case DbExpressionKind.Constant:
                    var parameter = new NpgsqlParameter("p" + command.Parameters.Count, ((DbConstantExpression)e).Value);
                    command.Parameters.Add(parameter);
                    return "@" + parameter.ParameterName;
                case DbExpressionKind.ParameterReference:
                    return "@" + ((DbParameterReferenceExpression)e).ParameterName;
                case DbExpressionKind.Null:
                    return "NULL";
                case DbExpressionKind.Not:
                    return "(NOT " + Sql(((DbNotExpression)e).Argument) + ")";
            }
            throw new NotSupportedException(e.ExpressionKind.ToString());
        }

        static string Quote(string name)
        {
            return "\"" + name + "\"";
        }
    }
}
