// Stand-in for DevExtreme.AspNet.Data (not served by NuGet): DataSourceLoader.Load over an IQueryable,
// with the load options that the grid's remote store sends in the query.
using System.Collections;
using System.Linq.Expressions;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace DevExtreme.AspNet.Data;

/// <summary>
/// Sort and Filter are raw JSON strings here, and there are no grouping or summary options, which
/// the library's load options also accept.
/// </summary>
public class DataSourceLoadOptions
{
    public int Skip { get; set; }
    public int Take { get; set; }
    public bool RequireTotalCount { get; set; }
    /// <summary>JSON: [{"selector":"Id","desc":true}, ...]</summary>
    public string Sort { get; set; }
    /// <summary>JSON: ["Id","=",1], [cond,"and",cond,...], ["!",cond]</summary>
    public string Filter { get; set; }
}

/// <summary>
/// This result carries only data and totalCount; the library's LoadResult also has groupCount and
/// summary.
/// </summary>
public class LoadResult
{
    [JsonPropertyName("data")] public IEnumerable Data { get; set; }
    [JsonPropertyName("totalCount")] public int TotalCount { get; set; } = -1;
}

public static class DataSourceLoader
{
    public static LoadResult Load<T>(IQueryable<T> source, DataSourceLoadOptions options)
    {
        var item = Expression.Parameter(typeof(T), "x");
        if (!string.IsNullOrEmpty(options.Filter))
            source = source.Where(Expression.Lambda<Func<T, bool>>(Condition(JsonDocument.Parse(options.Filter).RootElement, item), item));
        var result = new LoadResult();
        if (options.RequireTotalCount) result.TotalCount = source.Count();
        if (!string.IsNullOrEmpty(options.Sort))
        {
            var first = true;
            foreach (var s in JsonDocument.Parse(options.Sort).RootElement.EnumerateArray())
            {
                var member = Expression.PropertyOrField(item, s.GetProperty("selector").GetString());
                var desc = s.TryGetProperty("desc", out var d) && d.GetBoolean();
                var method = (first ? "OrderBy" : "ThenBy") + (desc ? "Descending" : "");
                source = (IQueryable<T>)typeof(Queryable).GetMethods().First(m => m.Name == method && m.GetParameters().Length == 2)
                    .MakeGenericMethod(typeof(T), member.Type)
                    .Invoke(null, [source, Expression.Lambda(member, item)]);
                first = false;
            }
        }
        if (options.Skip > 0) source = source.Skip(options.Skip);
        if (options.Take > 0) source = source.Take(options.Take);
        result.Data = source.ToList();
        return result;
    }

    static Expression Condition(JsonElement f, ParameterExpression item)
    {
        if (f[0].ValueKind == JsonValueKind.String && f[0].GetString() == "!")
            return Expression.Not(Condition(f[1], item));
        if (f[0].ValueKind == JsonValueKind.String)
        {
            var member = Expression.PropertyOrField(item, f[0].GetString());
            var op = f.GetArrayLength() > 2 ? f[1].GetString() : "=";
            var value = Value(f[f.GetArrayLength() - 1], member.Type);
            Expression Call(string name) => Expression.Call(member, typeof(string).GetMethod(name, [typeof(string)]), value);
            return op switch
            {
                "=" => Expression.Equal(member, value),
                "<>" => Expression.NotEqual(member, value),
                "<" => Expression.LessThan(member, value),
                "<=" => Expression.LessThanOrEqual(member, value),
                ">" => Expression.GreaterThan(member, value),
                ">=" => Expression.GreaterThanOrEqual(member, value),
                "contains" => Call("Contains"),
                "notcontains" => Expression.Not(Call("Contains")),
                "startswith" => Call("StartsWith"),
                "endswith" => Call("EndsWith"),
                _ => throw new NotSupportedException(op),
            };
        }
        Expression result = null;
        var or = false;
        foreach (var part in f.EnumerateArray())
        {
            if (part.ValueKind == JsonValueKind.String) { or = part.GetString() == "or"; continue; }
            var c = Condition(part, item);
            result = result == null ? c : or ? Expression.OrElse(result, c) : Expression.AndAlso(result, c);
        }
        return result;
    }

    static Expression Value(JsonElement v, Type type)
    {
        var target = Nullable.GetUnderlyingType(type) ?? type;
        var text = v.ValueKind == JsonValueKind.String ? v.GetString() : v.GetRawText();
        var value = v.ValueKind == JsonValueKind.Null ? null : Convert.ChangeType(text, target);
        return Expression.Constant(value, type);
    }
}
