using System;
using System.Linq.Expressions;

namespace Qualeria.SmartKalk.Common.Dtos.Params;

/// <summary>
/// Paging, filtering and sort state for a list. Skip and Take select the page.
/// </summary>
public class PartialListInfo
{
    public string TransactionId { get; set; }
    public string Id { get; set; }
    public string SelectedCalcId { get; set; }
    public int Skip { get; set; }
    public int Take { get; set; }
    public string Filter { get; set; }
    public string OrderBy { get; set; }
    public string OrderByDirection { get; set; }

    /// <summary>
    /// Shortcut for expressions whose result is boxed to object.
    /// </summary>
    public void SetOrderByIfEmpty<TEntity>(Expression<Func<TEntity, object>> expression)
    {
        SetOrderByIfEmpty<TEntity, object>(expression);
    }

    /// <summary>
    /// Sets the default sort only when the caller has not chosen one, so a user-selected order is
    /// kept.
    /// </summary>
    public void SetOrderByIfEmpty<TEntity, TProp>(Expression<Func<TEntity, TProp>> expression)
    {
        if (!string.IsNullOrEmpty(OrderBy))
            return;

        OrderBy = GetPropertyName(expression);
    }

    /// <summary>
    /// Accepts only a direct member access such as x =&gt; x.Name and throws for any other
    /// expression. A value-type property boxed to object arrives as a Convert expression, which is
    /// unwrapped first.
    /// </summary>
    private static string GetPropertyName<TEntity, TProp>(Expression<Func<TEntity, TProp>> expression)
    {
        var body = expression.Body is UnaryExpression { NodeType: ExpressionType.Convert } convert ? convert.Operand : expression.Body;
        if (body is not MemberExpression memberExpression)
            throw new ArgumentException("Expression is not a member expression.");

        return memberExpression.Member.Name;
    }
}
