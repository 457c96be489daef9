// Stand-in for Kendo.Mvc (Telerik UI for ASP.NET MVC, not served): reads the grid's sort, group and
// aggregate parameters ("Name-asc~Age-desc", "Price-sum~Price-average").
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Kendo.Mvc.UI
{
    internal static class DataSourceDescriptorSerializer
    {
        public static IList<T> ParseSorts<T>(string value) where T : SortDescriptor, new()
        {
            var list = new List<T>();
            foreach (var part in value.Split(new[] { '~' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int dash = part.LastIndexOf('-');
                var descriptor = new T { Member = dash < 0 ? part : part.Substring(0, dash) };
                descriptor.SortDirection = dash >= 0 && part.Substring(dash + 1).Equals("desc", StringComparison.OrdinalIgnoreCase)
                    ? ListSortDirection.Descending : ListSortDirection.Ascending;
                list.Add(descriptor);
            }
            return list;
        }

        public static IList<AggregateDescriptor> ParseAggregates(string value)
        {
            var byMember = new Dictionary<string, AggregateDescriptor>();
            var list = new List<AggregateDescriptor>();
            foreach (var part in value.Split(new[] { '~' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int dash = part.LastIndexOf('-');
                if (dash < 0) continue;
                string member = part.Substring(0, dash);
                AggregateDescriptor descriptor;
                if (!byMember.TryGetValue(member, out descriptor))
                {
                    descriptor = new AggregateDescriptor { Member = member };
                    byMember.Add(member, descriptor);
                    list.Add(descriptor);
                }
                descriptor.Aggregates.Add(part.Substring(dash + 1).ToLowerInvariant());
            }
            return list;
        }
    }
}
