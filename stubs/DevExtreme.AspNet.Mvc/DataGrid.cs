// Stand-in for DevExtreme.AspNet.Mvc (not served by NuGet): the DataGrid builder with the members
// the views call. It renders a div and a script that creates dxDataGrid through the npm client.
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Text.Encodings.Web;
using System.Text.Json;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace DevExtreme.AspNet.Mvc;

public enum GridApplyFilterMode { Auto, OnClick }
public enum GridCommandColumnType { Adaptive, Buttons, DetailExpand, SelectColumn }
public enum Format { ShortDate, ShortDateShortTime, Currency }

public class RazorBlock(Func<object, IHtmlContent> template)
{
    public override string ToString()
    {
        using var w = new StringWriter();
        template(null).WriteTo(w, HtmlEncoder.Default);
        return w.ToString();
    }
}

public static class HtmlHelperExtensions
{
    public static WidgetFactory DevExtreme(this IHtmlHelper html) => new();
}

public class WidgetFactory
{
    /// <summary>
    /// One builder type serves every level here, so any option method is accepted anywhere, while
    /// the library gives the grid, columns and option groups builder types of their own.
    /// </summary>
    public Builder<T> DataGrid<T>() => new(null);
}

/// <summary>One builder for the grid and its option groups, columns and buttons.</summary>
public class Builder<T> : IHtmlContent
{
    readonly Dictionary<string, object> options = [];
    readonly List<object> items = [];
    readonly List<string> templates;
    string id;

    public Builder(List<string> templates) => this.templates = templates ?? [];

    Builder<T> Set(object value, [CallerMemberName] string name = "")
    {
        options[char.ToLowerInvariant(name[0]) + name[1..]] = value;
        return this;
    }

    Builder<T> Group(Action<Builder<T>> configure, bool list, [CallerMemberName] string name = "")
    {
        var b = new Builder<T>(templates);
        configure(b);
        return Set(list ? b.items : b.options, name);
    }

    public Builder<T> ID(string value) { id = value; return this; }
    public Builder<T> DataSource(Func<Builder<T>, Builder<T>> configure) =>
        Set(new Script("DevExpress.data.AspNet.createStore(" + Js(configure(new Builder<T>(templates)).options) + ")"));
    /// <summary>
    /// Returns the same builder and changes nothing in this stub, since DataSource always builds a
    /// createStore; in the library RemoteController is what selects that remote store.
    /// </summary>
    public Builder<T> RemoteController() => this;
    public Builder<T> Key(string value) => Set(value);
    public Builder<T> LoadUrl(string value) => Set(value);
    public Builder<T> LoadMethod(string value) => Set(value);
    public Builder<T> RemoteOperations(bool value) => Set(value);
    public Builder<T> ColumnHidingEnabled(bool value) => Set(value);
    public Builder<T> ColumnAutoWidth(bool value) => Set(value);
    public Builder<T> ShowBorders(bool value) => Set(value);
    public Builder<T> ShowRowLines(bool value) => Set(value);
    public Builder<T> FilterRow(Action<Builder<T>> configure) => Group(configure, false);
    public Builder<T> SearchPanel(Action<Builder<T>> configure) => Group(configure, false);
    public Builder<T> Paging(Action<Builder<T>> configure) => Group(configure, false);
    public Builder<T> Pager(Action<Builder<T>> configure) => Group(configure, false);
    public Builder<T> Editing(Action<Builder<T>> configure) => Group(configure, false);
    public Builder<T> Columns(Action<Builder<T>> configure) => Group(configure, true);
    public Builder<T> Buttons(Action<Builder<T>> configure) => Group(configure, true);
    public Builder<T> Visible(bool value) => Set(value);
    public Builder<T> ApplyFilter(GridApplyFilterMode value) => Set(value);
    public Builder<T> Width(int value) => Set(value);
    public Builder<T> Placeholder(string value) => Set(value);
    public Builder<T> PageSize(int value) => Set(value);
    public Builder<T> ShowPageSizeSelector(bool value) => Set(value);
    public Builder<T> AllowedPageSizes(int[] value) => Set(value);
    public Builder<T> ShowInfo(bool value) => Set(value);
    public Builder<T> AllowUpdating(bool value) => Set(value);
    public Builder<T> AllowDeleting(bool value) => Set(value);
    public Builder<T> UseIcons(bool value) => Set(value);
    public Builder<T> Caption(string value) => Set(value);
    public Builder<T> Format(Format value) => Set(value);
    public Builder<T> Type(GridCommandColumnType value) => Set(value);
    public Builder<T> Name(string value) => Set(value);
    public Builder<T> Icon(string value) => Set(value);
    public Builder<T> OnClick(string function) => Set(new Script(function));
    public Builder<T> OnRowPrepared(string function) => Set(new Script(function));
    public Builder<T> OnCellPrepared(string function) => Set(new Script(function));
    public Builder<T> OnContentReady(string function) => Set(new Script(function));

    public Builder<T> CellTemplate(RazorBlock template)
    {
        templates.Add(template.ToString());
        return Set(new Script($"$(\"#dxTemplate{templates.Count}\")"));
    }

    public Builder<T> Add()
    {
        var column = new Builder<T>(templates);
        items.Add(column.options);
        return column;
    }

    public Builder<T> AddFor<TValue>(Expression<Func<T, TValue>> field) =>
        Add().Set(((MemberExpression)field.Body).Member.Name, "DataField").Set(System.Type.GetTypeCode(typeof(TValue)) switch
        {
            TypeCode.DateTime => "datetime",
            TypeCode.Boolean => "boolean",
            TypeCode.String => "string",
            _ => "number",
        }, "DataType");

    public void WriteTo(TextWriter writer, HtmlEncoder encoder)
    {
        id ??= "dx" + Guid.NewGuid().ToString("N");
        for (var i = 0; i < templates.Count; i++)
            writer.Write($"<script type=\"text/html\" id=\"dxTemplate{i + 1}\">{templates[i]}</script>");
        writer.Write($"<div id=\"{id}\"></div><script>$(\"#{id}\").dxDataGrid({Js(options)});</script>");
    }

    record Script(string Code);

    static string Js(object value) => value switch
    {
        Script s => s.Code,
        Enum e => Js(char.ToLowerInvariant(e.ToString()[0]) + e.ToString()[1..]),
        Dictionary<string, object> d => "{" + string.Join(",", d.Select(p => p.Key + ":" + Js(p.Value))) + "}",
        List<object> l => "[" + string.Join(",", l.Select(Js)) + "]",
        _ => JsonSerializer.Serialize(value),
    };
}
