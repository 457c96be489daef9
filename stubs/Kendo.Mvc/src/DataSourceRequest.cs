// Stand-in for Kendo.Mvc (Telerik UI for ASP.NET MVC, not served): the grid's data-source request,
// its result, and the attribute that binds the request from the grid's posted parameters
// (page, pageSize, sort, filter, group, aggregate).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.Mvc;

namespace Kendo.Mvc.UI
{
    public class DataSourceRequest
    {
        public int Page { get; set; }
        public int PageSize { get; set; }
        public IList<SortDescriptor> Sorts { get; set; } = new List<SortDescriptor>();
        public IList<IFilterDescriptor> Filters { get; set; } = new List<IFilterDescriptor>();
        public IList<GroupDescriptor> Groups { get; set; } = new List<GroupDescriptor>();
        public IList<AggregateDescriptor> Aggregates { get; set; } = new List<AggregateDescriptor>();
    }

    public class DataSourceResult
    {
        public IEnumerable Data { get; set; }
        public int Total { get; set; }
        /// <summary>Per field, per function: { "Price": { "sum": 10 } }, as the grid reads them.</summary>
        public IDictionary<string, IDictionary<string, object>> AggregateResults { get; set; }
        public object Errors { get; set; }
    }

    /// <summary>A group of the result when the request groups: the grid's group shape.</summary>
    public class AggregateFunctionsGroup
    {
        public object Key { get; set; }
        public string Member { get; set; }
        public bool HasSubgroups { get; set; }
        public IEnumerable Items { get; set; }
        public IDictionary<string, IDictionary<string, object>> Aggregates { get; set; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Class)]
    public class DataSourceRequestAttribute : CustomModelBinderAttribute
    {
        public override IModelBinder GetBinder()
        {
            return new DataSourceRequestModelBinder();
        }
    }

    public class DataSourceRequestModelBinder : IModelBinder
    {
        public object BindModel(ControllerContext controllerContext, ModelBindingContext bindingContext)
        {
            var request = new DataSourceRequest();
            string value;
            if (TryGet(bindingContext, "page", out value)) request.Page = int.Parse(value);
            if (TryGet(bindingContext, "pageSize", out value)) request.PageSize = int.Parse(value);
            if (TryGet(bindingContext, "sort", out value)) request.Sorts = DataSourceDescriptorSerializer.ParseSorts<SortDescriptor>(value);
            if (TryGet(bindingContext, "group", out value)) request.Groups = DataSourceDescriptorSerializer.ParseSorts<GroupDescriptor>(value);
            if (TryGet(bindingContext, "aggregate", out value)) request.Aggregates = DataSourceDescriptorSerializer.ParseAggregates(value);
            if (TryGet(bindingContext, "filter", out value)) request.Filters = FilterParser.Parse(value);
            return request;
        }

        private static bool TryGet(ModelBindingContext context, string key, out string value)
        {
            value = null;
            var result = context.ValueProvider.GetValue(key);
            if (result == null) return false;
            value = result.AttemptedValue;
            return !string.IsNullOrEmpty(value);
        }
    }
}
