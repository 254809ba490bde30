// Stand-in for an EF6 provider for PostgreSQL: writes the SQL of a command tree. Every relational node becomes
// one SELECT over its inputs (as aliased subqueries); rows nested by joins are flattened into columns
// named "outer.inner". Constants of INSERT/UPDATE/DELETE are sent as typed parameters.
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Globalization;
using System.Linq;
using System.Text;
using Npgsql;

namespace EF6Npgsql
{
    internal sealed class GeradorSql
    {
        private static readonly ManifestoNpgsql manifesto = new ManifestoNpgsql();
        private readonly NpgsqlCommand comando;
        private readonly Dictionary<string, string> apelidos = new Dictionary<string, string>();
        private bool parametrizarConstantes;
        private int contador;

        public GeradorSql(NpgsqlCommand comando)
        {
            this.comando = comando;
        }

        public string Gerar(DbCommandTree arvore)
        {
            switch (arvore)
            {
                case DbQueryCommandTree consulta:
                    return Consulta(consulta.Query);
                case DbInsertCommandTree insercao:
                    parametrizarConstantes = true;
                    var colunas = insercao.SetClauses.Cast<DbSetClause>().ToList();
                    var sql = "INSERT INTO " + Tabela(insercao.Target) + (colunas.Count == 0 ? " DEFAULT VALUES" :
                        " (" + string.Join(", ", colunas.Select(c => Q(((DbPropertyExpression)c.Property).Property.Name))) + ") VALUES ("
                        + string.Join(", ", colunas.Select(c => Expr(c.Value))) + ")");
                    return sql + Retorno(insercao.Returning);
                case DbUpdateCommandTree atualizacao:
                    parametrizarConstantes = true;
                    var sets = atualizacao.SetClauses.Cast<DbSetClause>()
                        .Select(c => Q(((DbPropertyExpression)c.Property).Property.Name) + " = " + Expr(c.Value)).ToList();
                    if (sets.Count == 0)
                    {
                        var chave = Q(((EntityType)((DbScanExpression)atualizacao.Target.Expression).Target.ElementType).KeyMembers[0].Name);
                        sets.Add(chave + " = " + chave);
                    }
                    return "UPDATE " + Tabela(atualizacao.Target) + " SET " + string.Join(", ", sets)
                        + " WHERE " + Expr(atualizacao.Predicate) + Retorno(atualizacao.Returning);
                case DbDeleteCommandTree exclusao:
                    parametrizarConstantes = true;
                    return "DELETE FROM " + Tabela(exclusao.Target) + " WHERE " + Expr(exclusao.Predicate);
                default:
                    throw new NotSupportedException("Árvore de comando não suportada: " + arvore.GetType().Name);
            }
        }

        private string Retorno(DbExpression retorno)
        {
            if (retorno == null) return "";
            var colunas = new List<string>();
            ExpandirLinha(retorno, "", colunas);
            return " RETURNING " + string.Join(", ", colunas);
        }

        private static string Tabela(DbExpressionBinding alvo)
        {
            return NomeTabela(((DbScanExpression)alvo.Expression).Target) + " AS " + Q(alvo.VariableName);
        }

        private static string NomeTabela(EntitySetBase conjunto)
        {
            var entitySet = conjunto as EntitySet;
            var tabela = entitySet != null && entitySet.Table != null ? entitySet.Table : conjunto.Name;
            return (entitySet != null && entitySet.Schema != null ? Q(entitySet.Schema) + "." : "") + Q(tabela);
        }

        private static string Q(string nome)
        {
            return "\"" + nome.Replace("\"", "\"\"") + "\"";
        }

        private static string Juntar(string prefixo, string nome)
        {
            return prefixo.Length == 0 ? nome : prefixo + "." + nome;
        }

        // ---- relational expressions: each gives one SELECT statement

        private string Fonte(DbExpression expressao, string variavel)
        {
            if (expressao is DbScanExpression scan)
                return NomeTabela(scan.Target) + " AS " + Q(variavel);
            return "(" + Consulta(expressao) + ") AS " + Q(variavel);
        }

        private string Fonte(DbExpressionBinding ligacao)
        {
            return Fonte(ligacao.Expression, ligacao.VariableName);
        }

        private string Consulta(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Scan:
                    return "SELECT * FROM " + NomeTabela(((DbScanExpression)e).Target);
                case DbExpressionKind.Filter:
                    var filtro = (DbFilterExpression)e;
                    return "SELECT * FROM " + Fonte(filtro.Input) + " WHERE " + Expr(filtro.Predicate);
                case DbExpressionKind.Project:
                    var projecao = (DbProjectExpression)e;
                    var colunas = new List<string>();
                    if (EhEscalar(projecao.Projection.ResultType))
                        colunas.Add(Expr(projecao.Projection) + " AS \"valor\"");
                    else
                        ExpandirLinha(projecao.Projection, "", colunas);
                    return "SELECT " + string.Join(", ", colunas) + " FROM " + Fonte(projecao.Input);
                case DbExpressionKind.Sort:
                    var ordem = (DbSortExpression)e;
                    return "SELECT * FROM " + Fonte(ordem.Input) + Ordenacao(ordem.SortOrder);
                case DbExpressionKind.Skip:
                    var salto = (DbSkipExpression)e;
                    return "SELECT * FROM " + Fonte(salto.Input) + Ordenacao(salto.SortOrder) + " OFFSET " + Expr(salto.Count);
                case DbExpressionKind.Limit:
                    var limite = (DbLimitExpression)e;
                    var interna = limite.Argument.ExpressionKind == DbExpressionKind.Limit || limite.Argument.ExpressionKind == DbExpressionKind.Skip
                        ? "SELECT * FROM " + Fonte(limite.Argument, "l" + (++contador)) : Consulta(limite.Argument);
                    return interna + " LIMIT " + Expr(limite.Limit);
                case DbExpressionKind.Distinct:
                    return "SELECT DISTINCT * FROM " + Fonte(((DbDistinctExpression)e).Argument, "d" + (++contador));
                case DbExpressionKind.UnionAll:
                case DbExpressionKind.Except:
                case DbExpressionKind.Intersect:
                    var binaria = (DbBinaryExpression)e;
                    var operador = e.ExpressionKind == DbExpressionKind.UnionAll ? " UNION ALL " : e.ExpressionKind == DbExpressionKind.Except ? " EXCEPT " : " INTERSECT ";
                    return "(" + Consulta(binaria.Left) + ")" + operador + "(" + Consulta(binaria.Right) + ")";
                case DbExpressionKind.InnerJoin:
                case DbExpressionKind.LeftOuterJoin:
                case DbExpressionKind.FullOuterJoin:
                    var juncao = (DbJoinExpression)e;
                    var tipo = e.ExpressionKind == DbExpressionKind.InnerJoin ? " INNER JOIN " : e.ExpressionKind == DbExpressionKind.LeftOuterJoin ? " LEFT OUTER JOIN " : " FULL OUTER JOIN ";
                    return "SELECT " + ColunasDe(juncao.Left, juncao.Right) + " FROM " + Fonte(juncao.Left) + tipo + Fonte(juncao.Right) + " ON " + Expr(juncao.JoinCondition);
                case DbExpressionKind.CrossJoin:
                    var cruzada = (DbCrossJoinExpression)e;
                    return "SELECT " + ColunasDe(cruzada.Inputs.ToArray()) + " FROM " + string.Join(" CROSS JOIN ", cruzada.Inputs.Select(Fonte));
                case DbExpressionKind.CrossApply:
                case DbExpressionKind.OuterApply:
                    var aplicacao = (DbApplyExpression)e;
                    var lateral = "(" + Consulta(aplicacao.Apply.Expression) + ") AS " + Q(aplicacao.Apply.VariableName);
                    return "SELECT " + ColunasDe(aplicacao.Input, aplicacao.Apply) + " FROM " + Fonte(aplicacao.Input)
                        + (e.ExpressionKind == DbExpressionKind.CrossApply ? " CROSS JOIN LATERAL " + lateral : " LEFT JOIN LATERAL " + lateral + " ON TRUE");
                case DbExpressionKind.GroupBy:
                    return Agrupamento((DbGroupByExpression)e);
                case DbExpressionKind.NewInstance:
                    var linhas = ((DbNewInstanceExpression)e).Arguments.Select(linha =>
                    {
                        var valores = new List<string>();
                        ExpandirLinha(linha, "", valores);
                        return "SELECT " + string.Join(", ", valores);
                    });
                    return string.Join(" UNION ALL ", linhas);
                default:
                    throw new NotSupportedException("Expressão relacional não suportada: " + e.ExpressionKind);
            }
        }

        private string Ordenacao(IEnumerable<DbSortClause> chaves)
        {
            return " ORDER BY " + string.Join(", ", chaves.Select(c => Expr(c.Expression) + (c.Ascending ? " ASC" : " DESC")));
        }

        private string Agrupamento(DbGroupByExpression g)
        {
            apelidos[g.Input.GroupVariableName] = g.Input.VariableName;
            var nomes = ((RowType)((CollectionType)g.ResultType.EdmType).TypeUsage.EdmType).Properties.Select(p => p.Name).ToList();
            var colunas = new List<string>();
            var chaves = g.Keys.Select(Expr).ToList();
            for (int i = 0; i < chaves.Count; i++)
                colunas.Add(chaves[i] + " AS " + Q(nomes[i]));
            for (int i = 0; i < g.Aggregates.Count; i++)
                colunas.Add(Agregado(g.Aggregates[i]) + " AS " + Q(nomes[chaves.Count + i]));
            return "SELECT " + string.Join(", ", colunas) + " FROM " + Fonte(g.Input.Expression, g.Input.VariableName)
                + (chaves.Count > 0 ? " GROUP BY " + string.Join(", ", chaves) : "");
        }

        private string Agregado(DbAggregate agregado)
        {
            var funcao = agregado as DbFunctionAggregate;
            if (funcao == null)
                throw new NotSupportedException("Agregado não suportado: " + agregado.GetType().Name);
            var argumentos = funcao.Arguments.Select(a => EhEscalar(a.ResultType) ? Expr(a) : "*");
            var nome = funcao.Function.Name.ToUpperInvariant();
            var sql = (nome == "BIGCOUNT" ? "COUNT" : nome) + "(" + (funcao.Distinct ? "DISTINCT " : "") + string.Join(", ", argumentos) + ")";
            return nome == "MAX" || nome == "MIN" ? sql : "CAST(" + sql + " AS " + TipoSql(agregado.ResultType) + ")";
        }

        private string ColunasDe(params DbExpressionBinding[] entradas)
        {
            var colunas = new List<string>();
            foreach (var entrada in entradas)
                if (EhEscalar(((CollectionType)entrada.Expression.ResultType.EdmType).TypeUsage))
                    colunas.Add(Q(entrada.VariableName) + ".\"valor\" AS " + Q(entrada.VariableName));
                else foreach (var coluna in Colunas(((CollectionType)entrada.Expression.ResultType.EdmType).TypeUsage, ""))
                    colunas.Add(Q(entrada.VariableName) + "." + Q(coluna) + " AS " + Q(Juntar(entrada.VariableName, coluna)));
            return string.Join(", ", colunas);
        }

        private static bool EhEscalar(TypeUsage tipo)
        {
            return tipo.EdmType is PrimitiveType || tipo.EdmType is EnumType;
        }

        /// <summary>The flattened column names of a row or entity type.</summary>
        private static IEnumerable<string> Colunas(TypeUsage tipo, string prefixo)
        {
            var estrutura = (StructuralType)tipo.EdmType;
            foreach (var membro in estrutura.Members.OfType<EdmProperty>())
            {
                if (EhEscalar(membro.TypeUsage))
                    yield return Juntar(prefixo, membro.Name);
                else
                    foreach (var interna in Colunas(membro.TypeUsage, Juntar(prefixo, membro.Name)))
                        yield return interna;
            }
        }

        /// <summary>Writes each column of a row-valued expression as "expr AS name".</summary>
        private void ExpandirLinha(DbExpression e, string prefixo, List<string> saida)
        {
            if (EhEscalar(e.ResultType))
            {
                saida.Add(Expr(e) + " AS " + Q(prefixo.Length == 0 ? "valor" : prefixo));
                return;
            }
            if (e is DbNewInstanceExpression nova)
            {
                var membros = ((StructuralType)e.ResultType.EdmType).Members.OfType<EdmProperty>().ToList();
                for (int i = 0; i < membros.Count; i++)
                    ExpandirLinha(nova.Arguments[i], Juntar(prefixo, membros[i].Name), saida);
                return;
            }
            if (e.ExpressionKind == DbExpressionKind.Null)
            {
                foreach (var coluna in Colunas(e.ResultType, prefixo))
                    saida.Add("NULL AS " + Q(coluna));
                return;
            }
            string raiz;
            var caminho = Caminho(e, out raiz);
            foreach (var coluna in Colunas(e.ResultType, ""))
                saida.Add(Q(raiz) + "." + Q(Juntar(caminho, coluna)) + " AS " + Q(Juntar(prefixo, coluna)));
        }

        private string Caminho(DbExpression e, out string raiz)
        {
            if (e is DbPropertyExpression propriedade)
                return Juntar(Caminho(propriedade.Instance, out raiz), propriedade.Property.Name);
            if (e is DbVariableReferenceExpression variavel)
            {
                string apelido;
                raiz = apelidos.TryGetValue(variavel.VariableName, out apelido) ? apelido : variavel.VariableName;
                return "";
            }
            throw new NotSupportedException("Referência não suportada: " + e.ExpressionKind);
        }

        // ---- scalar expressions

        private string Expr(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Constant:
                    return Constante(((DbConstantExpression)e).Value, e.ResultType);
                case DbExpressionKind.Null:
                    return EhEscalar(e.ResultType) ? "CAST(NULL AS " + TipoSql(e.ResultType) + ")" : "NULL";
                case DbExpressionKind.ParameterReference:
                    return "@" + ((DbParameterReferenceExpression)e).ParameterName;
                case DbExpressionKind.VariableReference:
                    string raizVariavel;
                    Caminho(e, out raizVariavel);
                    return Q(raizVariavel) + ".\"valor\"";
                case DbExpressionKind.Property:
                    string raiz;
                    var caminho = Caminho(e, out raiz);
                    return Q(raiz) + "." + Q(caminho);
                case DbExpressionKind.Equals: return Binaria(e, " = ");
                case DbExpressionKind.NotEquals: return Binaria(e, " <> ");
                case DbExpressionKind.LessThan: return Binaria(e, " < ");
                case DbExpressionKind.LessThanOrEquals: return Binaria(e, " <= ");
                case DbExpressionKind.GreaterThan: return Binaria(e, " > ");
                case DbExpressionKind.GreaterThanOrEquals: return Binaria(e, " >= ");
                case DbExpressionKind.And: return Binaria(e, " AND ");
                case DbExpressionKind.Or: return Binaria(e, " OR ");
                case DbExpressionKind.Plus: return Binaria(e, " + ");
                case DbExpressionKind.Minus: return Binaria(e, " - ");
                case DbExpressionKind.Multiply: return Binaria(e, " * ");
                case DbExpressionKind.Divide: return Binaria(e, " / ");
                case DbExpressionKind.Modulo: return Binaria(e, " % ");
                case DbExpressionKind.UnaryMinus: return "(-" + Expr(((DbUnaryExpression)e).Argument) + ")";
                case DbExpressionKind.Not: return "(NOT " + Expr(((DbNotExpression)e).Argument) + ")";
                case DbExpressionKind.IsNull:
                    var argumento = ((DbIsNullExpression)e).Argument;
                    if (!EhEscalar(argumento.ResultType))
                    {
                        string raizLinha;
                        var caminhoLinha = Caminho(argumento, out raizLinha);
                        return "(" + Q(raizLinha) + "." + Q(Juntar(caminhoLinha, Colunas(argumento.ResultType, "").First())) + " IS NULL)";
                    }
                    return "(" + Expr(argumento) + " IS NULL)";
                case DbExpressionKind.Case:
                    var caso = (DbCaseExpression)e;
                    var sb = new StringBuilder("CASE");
                    for (int i = 0; i < caso.When.Count; i++)
                        sb.Append(" WHEN ").Append(Expr(caso.When[i])).Append(" THEN ").Append(Expr(caso.Then[i]));
                    return sb.Append(" ELSE ").Append(Expr(caso.Else)).Append(" END").ToString();
                case DbExpressionKind.Cast:
                    return "CAST(" + Expr(((DbCastExpression)e).Argument) + " AS " + TipoSql(e.ResultType) + ")";
                case DbExpressionKind.In:
                    var dentro = (DbInExpression)e;
                    return dentro.List.Count == 0 ? "FALSE" : "(" + Expr(dentro.Item) + " IN (" + string.Join(", ", dentro.List.Select(Expr)) + "))";
                case DbExpressionKind.Like:
                    var como = (DbLikeExpression)e;
                    return "(" + Expr(como.Argument) + " LIKE " + Expr(como.Pattern)
                        + (como.Escape.ExpressionKind == DbExpressionKind.Null ? "" : " ESCAPE " + Expr(como.Escape)) + ")";
                case DbExpressionKind.Element:
                    return "(" + Consulta(((DbElementExpression)e).Argument) + ")";
                case DbExpressionKind.IsEmpty:
                    return "(NOT EXISTS (" + Consulta(((DbIsEmptyExpression)e).Argument) + "))";
                case DbExpressionKind.Function when ((DbFunctionExpression)e).Function.Name == "CurrentDateTime":
                    return "LOCALTIMESTAMP"; // DateTime.Now numa consulta
                // Every other expression kind throws NotSupportedException in this stub, and so
                // does every function call except CurrentDateTime. The real EF6 PostgreSQL
                // provider translates Entity Framework's canonical functions, such as the string,
                // date and math functions, into PostgreSQL SQL.
                default:
                    throw new NotSupportedException("Expressão não suportada: " + e.ExpressionKind);
            }
        }

        private string Binaria(DbExpression e, string operador)
        {
            var b = (DbBinaryExpression)e;
            return "(" + Expr(b.Left) + operador + Expr(b.Right) + ")";
        }

        private string Constante(object valor, TypeUsage tipo)
        {
            if (parametrizarConstantes)
            {
                var nome = "c" + (++contador);
                comando.Parameters.Add(new NpgsqlParameter(nome, ServicosNpgsql.TipoNpgsql(tipo)) { Value = ServicosNpgsql.ValorBanco(valor) });
                return "@" + nome;
            }
            var inv = CultureInfo.InvariantCulture;
            switch (valor)
            {
                case bool b: return b ? "TRUE" : "FALSE";
                case string s: return "'" + s.Replace("'", "''") + "'";
                case DateTime d: return "TIMESTAMP '" + d.ToString("yyyy-MM-dd HH:mm:ss.ffffff", inv) + "'";
                case DateTimeOffset o: return "TIMESTAMPTZ '" + o.ToString("yyyy-MM-dd HH:mm:ss.ffffffzzz", inv) + "'";
                case TimeSpan t: return "TIME '" + t.ToString("c", inv) + "'";
                case Guid g: return "UUID '" + g + "'";
                case byte[] bytes: return "'\\x" + BitConverter.ToString(bytes).Replace("-", "") + "'::bytea";
                case double dbl: return "CAST(" + dbl.ToString("R", inv) + " AS float8)";
                case float f: return "CAST(" + f.ToString("R", inv) + " AS float4)";
                case decimal m: return "CAST(" + m.ToString(inv) + " AS numeric)";
                case short _:
                case byte _:
                case sbyte _: return "CAST(" + Convert.ToString(valor, inv) + " AS int2)";
                case long l: return "CAST(" + l.ToString(inv) + " AS int8)";
                default: return Convert.ToString(ServicosNpgsql.ValorBanco(valor), inv);
            }
        }

        private static string TipoSql(TypeUsage tipo)
        {
            if (tipo.EdmType.NamespaceName == "Edm")
                tipo = manifesto.GetStoreType(tipo);
            return tipo.EdmType.Name;
        }
    }
}
