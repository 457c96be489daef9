// Stand-in for Kendo.Mvc (Telerik UI for ASP.NET MVC, not served): ToDataSourceResult, which filters,
// sorts, groups, aggregates and pages a sequence as the grid's data-source request asks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Mvc;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.Extensions
{
    public static class QueryableExtensions
    {
        public static DataSourceResult ToDataSourceResult(this IEnumerable enumerable, DataSourceRequest request)
        {
            return ToDataSourceResult(AsQueryable(enumerable), request);
        }

        public static DataSourceResult ToDataSourceResult(this IEnumerable enumerable, DataSourceRequest request, ModelStateDictionary modelState)
        {
            return ToDataSourceResult(AsQueryable(enumerable), request, modelState);
        }

        public static DataSourceResult ToDataSourceResult(this IQueryable queryable, DataSourceRequest request, ModelStateDictionary modelState)
        {
            var result = ToDataSourceResult(queryable, request);
            if (modelState != null && !modelState.IsValid)
            {
                var errors = new Dictionary<string, object>();
                foreach (var entry in modelState.Where(e => e.Value.Errors.Count > 0))
                {
                    errors[entry.Key] = new Dictionary<string, object>
                    {
                        { "errors", entry.Value.Errors.Select(e => string.IsNullOrEmpty(e.ErrorMessage) && e.Exception != null ? e.Exception.Message : e.ErrorMessage).ToArray() }
                    };
                }
                result.Errors = errors;
            }
            return result;
        }

        public static DataSourceResult ToDataSourceResult(this IQueryable queryable, DataSourceRequest request)
        {
            if (request == null) request = new DataSourceRequest();
            var elementType = queryable.ElementType;
            var result = new DataSourceResult();

            foreach (var filter in request.Filters ?? new List<IFilterDescriptor>())
            {
                var parameter = Expression.Parameter(elementType, "item");
                var body = FilterExpression(parameter, filter);
                queryable = Call(queryable, "Where", Expression.Lambda(body, parameter));
            }

            result.Total = Count(queryable);

            if (request.Aggregates != null && request.Aggregates.Count > 0)
                result.AggregateResults = Aggregate(queryable.Cast<object>().ToList(), elementType, request.Aggregates);

            var orderings = new List<SortDescriptor>();
            if (request.Groups != null) orderings.AddRange(request.Groups);
            if (request.Sorts != null) orderings.AddRange(request.Sorts);
            bool first = true;
            foreach (var sort in orderings)
            {
                var parameter = Expression.Parameter(elementType, "item");
                var member = MemberPath(parameter, sort.Member);
                string method = (first ? "OrderBy" : "ThenBy") + (sort.SortDirection == ListSortDirection.Descending ? "Descending" : "");
                queryable = queryable.Provider.CreateQuery(Expression.Call(typeof(Queryable), method,
                    new[] { elementType, member.Type }, queryable.Expression, Expression.Quote(Expression.Lambda(member, parameter))));
                first = false;
            }

            if (request.PageSize > 0)
            {
                int page = Math.Max(request.Page, 1);
                queryable = Call(queryable, "Skip", (page - 1) * request.PageSize);
                queryable = Call(queryable, "Take", request.PageSize);
            }

            var data = queryable.Cast<object>().ToList();
            if (request.Groups != null && request.Groups.Count > 0)
                result.Data = Group(data, elementType, request.Groups, 0, request.Aggregates);
            else
                result.Data = data;
            return result;
        }

        private static IQueryable AsQueryable(IEnumerable enumerable)
        {
            var queryable = enumerable as IQueryable;
            if (queryable != null) return queryable;
            var elementType = enumerable.GetType().GetInterfaces().Concat(new[] { enumerable.GetType() })
                .Where(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                .Select(t => t.GetGenericArguments()[0]).FirstOrDefault() ?? typeof(object);
            var typed = typeof(Enumerable).GetMethod("Cast").MakeGenericMethod(elementType).Invoke(null, new object[] { enumerable });
            return Queryable.AsQueryable((IEnumerable)typed);
        }

        private static IQueryable Call(IQueryable queryable, string method, LambdaExpression lambda)
        {
            return queryable.Provider.CreateQuery(Expression.Call(typeof(Queryable), method, new[] { queryable.ElementType },
                queryable.Expression, Expression.Quote(lambda)));
        }

        private static IQueryable Call(IQueryable queryable, string method, int count)
        {
            return queryable.Provider.CreateQuery(Expression.Call(typeof(Queryable), method, new[] { queryable.ElementType },
                queryable.Expression, Expression.Constant(count)));
        }

        private static int Count(IQueryable queryable)
        {
            return queryable.Provider.Execute<int>(Expression.Call(typeof(Queryable), "Count", new[] { queryable.ElementType }, queryable.Expression));
        }

        private static Expression MemberPath(Expression instance, string path)
        {
            foreach (var name in path.Split('.'))
                instance = Expression.PropertyOrField(instance, name);
            return instance;
        }

        private static Expression FilterExpression(ParameterExpression parameter, IFilterDescriptor filter)
        {
            var composite = filter as CompositeFilterDescriptor;
            if (composite != null)
            {
                Expression body = null;
                foreach (var part in composite.FilterDescriptors)
                {
                    var next = FilterExpression(parameter, part);
                    body = body == null ? next
                        : composite.LogicalOperator == FilterCompositionLogicalOperator.And ? Expression.AndAlso(body, next) : Expression.OrElse(body, next);
                }
                return body ?? Expression.Constant(true);
            }

            var descriptor = (FilterDescriptor)filter;
            var member = MemberPath(parameter, descriptor.Member);
            var type = member.Type;
            bool canBeNull = !type.IsValueType || Nullable.GetUnderlyingType(type) != null;

            switch (descriptor.Operator)
            {
                case FilterOperator.IsNull:
                    return canBeNull ? (Expression)Expression.Equal(member, Expression.Constant(null, type)) : Expression.Constant(false);
                case FilterOperator.IsNotNull:
                    return canBeNull ? (Expression)Expression.NotEqual(member, Expression.Constant(null, type)) : Expression.Constant(true);
                case FilterOperator.IsEmpty:
                    return Expression.Equal(member, Expression.Constant(type == typeof(string) ? (object)string.Empty : null, type));
                case FilterOperator.IsNotEmpty:
                    return Expression.NotEqual(member, Expression.Constant(type == typeof(string) ? (object)string.Empty : null, type));
            }

            if (type == typeof(string))
            {
                // Text is compared without regard to case; a null member reads as empty text.
                var text = Expression.Call(Expression.Coalesce(member, Expression.Constant(string.Empty)), "ToLower", Type.EmptyTypes);
                var value = Expression.Constant(Convert.ToString(descriptor.Value, CultureInfo.InvariantCulture)?.ToLower() ?? string.Empty);
                switch (descriptor.Operator)
                {
                    case FilterOperator.StartsWith: return Expression.Call(text, "StartsWith", Type.EmptyTypes, value);
                    case FilterOperator.EndsWith: return Expression.Call(text, "EndsWith", Type.EmptyTypes, value);
                    case FilterOperator.Contains: return Expression.Call(text, "Contains", Type.EmptyTypes, value);
                    case FilterOperator.DoesNotContain: return Expression.Not(Expression.Call(text, "Contains", Type.EmptyTypes, value));
                    case FilterOperator.IsEqualTo: return Expression.Equal(text, value);
                    case FilterOperator.IsNotEqualTo: return Expression.NotEqual(text, value);
                }
                var compare = Expression.Call(typeof(string), "Compare", Type.EmptyTypes, text, value);
                return Compare(descriptor.Operator, compare, Expression.Constant(0));
            }

            var constant = Expression.Constant(ConvertValue(descriptor.Value, type), type);
            switch (descriptor.Operator)
            {
                case FilterOperator.StartsWith:
                case FilterOperator.EndsWith:
                case FilterOperator.Contains:
                case FilterOperator.DoesNotContain:
                    var asText = Expression.Call(Expression.Convert(member, typeof(object)), "ToString", Type.EmptyTypes);
                    var wanted = Expression.Constant(Convert.ToString(descriptor.Value, CultureInfo.InvariantCulture) ?? string.Empty);
                    string method = descriptor.Operator == FilterOperator.DoesNotContain ? "Contains" : descriptor.Operator.ToString();
                    Expression call = Expression.Call(asText, method, Type.EmptyTypes, wanted);
                    return descriptor.Operator == FilterOperator.DoesNotContain ? Expression.Not(call) : call;
            }
            var underlying = Nullable.GetUnderlyingType(type) ?? type;
            if (underlying.IsEnum)
            {
                var numeric = Enum.GetUnderlyingType(underlying);
                var numericType = type == underlying ? numeric : typeof(Nullable<>).MakeGenericType(numeric);
                return Compare(descriptor.Operator, Expression.Convert(member, numericType), Expression.Convert(constant, numericType));
            }
            return Compare(descriptor.Operator, member, constant);
        }

        private static Expression Compare(FilterOperator op, Expression left, Expression right)
        {
            switch (op)
            {
                case FilterOperator.IsEqualTo: return Expression.Equal(left, right);
                case FilterOperator.IsNotEqualTo: return Expression.NotEqual(left, right);
                case FilterOperator.IsLessThan: return Expression.LessThan(left, right);
                case FilterOperator.IsLessThanOrEqualTo: return Expression.LessThanOrEqual(left, right);
                case FilterOperator.IsGreaterThan: return Expression.GreaterThan(left, right);
                case FilterOperator.IsGreaterThanOrEqualTo: return Expression.GreaterThanOrEqual(left, right);
                default: throw new NotSupportedException("Filter operator " + op + " does not apply here.");
            }
        }

        private static object ConvertValue(object value, Type type)
        {
            if (value == null) return null;
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (target.IsInstanceOfType(value)) return value;
            if (target.IsEnum)
            {
                var text = value as string;
                return text != null && !char.IsDigit(text.FirstOrDefault()) && !text.StartsWith("-")
                    ? Enum.Parse(target, text, true)
                    : Enum.ToObject(target, Convert.ChangeType(value, Enum.GetUnderlyingType(target), CultureInfo.InvariantCulture));
            }
            if (target == typeof(Guid)) return new Guid(value.ToString());
            if (target == typeof(DateTime) && value is string) return DateTime.Parse((string)value, CultureInfo.InvariantCulture);
            return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }

        private static IEnumerable Group(IList<object> items, Type elementType, IList<GroupDescriptor> groups, int level, IList<AggregateDescriptor> aggregates)
        {
            var descriptor = groups[level];
            var getter = Getter(elementType, descriptor.Member);
            var result = new List<AggregateFunctionsGroup>();
            foreach (var group in items.GroupBy(getter))
            {
                var members = group.ToList();
                bool hasSubgroups = level + 1 < groups.Count;
                result.Add(new AggregateFunctionsGroup
                {
                    Key = group.Key,
                    Member = descriptor.Member,
                    HasSubgroups = hasSubgroups,
                    Items = hasSubgroups ? Group(members, elementType, groups, level + 1, aggregates) : members,
                    Aggregates = Aggregate(members, elementType, aggregates ?? new List<AggregateDescriptor>()),
                });
            }
            return result;
        }

        private static Func<object, object> Getter(Type elementType, string path)
        {
            var parameter = Expression.Parameter(typeof(object), "item");
            var member = MemberPath(Expression.Convert(parameter, elementType), path);
            return Expression.Lambda<Func<object, object>>(Expression.Convert(member, typeof(object)), parameter).Compile();
        }

        private static IDictionary<string, IDictionary<string, object>> Aggregate(IList<object> items, Type elementType, IList<AggregateDescriptor> aggregates)
        {
            var result = new Dictionary<string, IDictionary<string, object>>();
            foreach (var descriptor in aggregates)
            {
                var getter = Getter(elementType, descriptor.Member);
                var values = items.Select(getter).ToList();
                var functions = new Dictionary<string, object>();
                foreach (var function in descriptor.Aggregates)
                {
                    switch (function)
                    {
                        case "count": functions[function] = values.Count; break;
                        case "sum": functions[function] = values.Where(v => v != null).Sum(v => Convert.ToDecimal(v, CultureInfo.InvariantCulture)); break;
                        case "average":
                            var numbers = values.Where(v => v != null).Select(v => Convert.ToDecimal(v, CultureInfo.InvariantCulture)).ToList();
                            functions[function] = numbers.Count == 0 ? (object)null : numbers.Average();
                            break;
                        case "min": functions[function] = values.Where(v => v != null).OrderBy(v => v).FirstOrDefault(); break;
                        case "max": functions[function] = values.Where(v => v != null).OrderByDescending(v => v).FirstOrDefault(); break;
                        default: throw new NotSupportedException("Aggregate function " + function + " is not known.");
                    }
                }
                result[descriptor.Member] = functions;
            }
            return result;
        }
    }
}
