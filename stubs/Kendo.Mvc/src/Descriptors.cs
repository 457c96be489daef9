// Stand-in for Kendo.Mvc (Telerik UI for ASP.NET MVC, not served): the sort, filter, group and
// aggregate descriptors that a grid's data-source request carries.
using System.Collections.Generic;
using System.ComponentModel;

namespace Kendo.Mvc
{
    public class SortDescriptor
    {
        public string Member { get; set; }
        public ListSortDirection SortDirection { get; set; }
    }

    public class GroupDescriptor : SortDescriptor
    {
    }

    public class AggregateDescriptor
    {
        public string Member { get; set; }
        /// <summary>Function names as the grid sends them: count, sum, average, min, max.</summary>
        public IList<string> Aggregates { get; } = new List<string>();
    }

    public interface IFilterDescriptor
    {
    }

    public enum FilterOperator
    {
        IsLessThan, IsLessThanOrEqualTo, IsEqualTo, IsNotEqualTo, IsGreaterThanOrEqualTo, IsGreaterThan,
        StartsWith, EndsWith, Contains, DoesNotContain, IsNull, IsNotNull, IsEmpty, IsNotEmpty
    }

    public enum FilterCompositionLogicalOperator
    {
        And, Or
    }

    public class FilterDescriptor : IFilterDescriptor
    {
        public string Member { get; set; }
        public FilterOperator Operator { get; set; }
        public object Value { get; set; }
    }

    public class CompositeFilterDescriptor : IFilterDescriptor
    {
        public FilterCompositionLogicalOperator LogicalOperator { get; set; }
        public IList<IFilterDescriptor> FilterDescriptors { get; } = new List<IFilterDescriptor>();
    }
}
