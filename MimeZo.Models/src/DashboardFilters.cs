using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace MimeZo.Models
{
    /// <summary>
    /// Filter state for dashboard charts, built from either the enum or its name as a string.
    /// </summary>
    public class DashboardFilters
    {
        private string deviceGroups;
        private string cafilter;

        public string SelectedGroup { get; set; }

        public string selectedSortOption { get; set; }

        public string selectedSortOrder { get; set; }

        public ChartDimensionUnit DimensionUnit { get; set; }

        /// <summary>
        /// Chains through the string constructors, so an unknown dimension name throws before any
        /// filter is set.
        /// </summary>
        public DashboardFilters(string dimensionUnit, string deviceGroups, string deviceModels)
            : this(dimensionUnit, deviceGroups)
        {
            this.DeviceModelsFilter = deviceModels;
        }

        public DashboardFilters(string dimensionUnit, string deviceGroups)
            : this(dimensionUnit)
        {
            this.DeviceGroupsFilter = deviceGroups;
        }

        /// <summary>
        /// The type argument is never read; it only tells this overload apart from the three-string
        /// one.
        /// </summary>
        public DashboardFilters(ChartDimensionUnit dimensionUnit, string deviceGroups, string caFilter, string type)
            : this(dimensionUnit)
        {
            this.DeviceGroupsFilter = deviceGroups;
            this.CAFilter = caFilter;
            // Repeats what the chained constructor already set, so removing it changes nothing.
            this.DimensionUnit = dimensionUnit;
        }

        /// <summary>
        /// Enum.TryParse also accepts numeric strings, so "5" passes even when 5 is not a named
        /// member.
        /// </summary>
        public DashboardFilters(string dimensionUnit)
        {
            ChartDimensionUnit d;
            if (!Enum.TryParse(dimensionUnit, out d))
                throw new ArgumentException("Invalid Chart Dimension");

            this.DimensionUnit = d;
        }

        public DashboardFilters()
        {
        }

        public DashboardFilters(ChartDimensionUnit dimensionUnit)
        {
            this.DimensionUnit = dimensionUnit;
        }

        public DashboardFilters(ChartDimensionUnit dimensionUnit, string deviceGroups)
            : this(dimensionUnit)
        {
            this.DeviceGroupsFilter = deviceGroups;
        }

        public DashboardFilters(ChartDimensionUnit dimensionUnit, string deviceGroups, string deviceModels)
            : this(dimensionUnit, deviceGroups)
        {
            this.DeviceModelsFilter = deviceModels;
        }

        public string DeviceGroupsFilter
        {
            get
            {
                return this.deviceGroups;
            }
            set
            {
                // A null, empty or whitespace group falls back to the text "3".
                if (string.IsNullOrWhiteSpace(value))
                    this.deviceGroups = 3.ToString();
                else
                {
                    GroupIDType groupIDType;
                    // A group given by enum name is stored as its number, for example a name
                    // mapping to 2 becomes "2"; anything else, such as numeric ids, is kept as
                    // given.
                    if (Enum.TryParse(value, out groupIDType))
                        this.deviceGroups = ((int)groupIDType).ToString();
                    else
                        this.deviceGroups = value;
                }
            }
        }

        public string CAFilter
        {
            get
            {
                return this.cafilter;
            }
            set
            {
                // Normalises null and whitespace to an empty string, so the getter returns null
                // only before the first set.
                if (string.IsNullOrWhiteSpace(value))
                    this.cafilter = string.Empty;
                else
                    this.cafilter = value;
            }
        }

        public bool DeviceGroupFilterEnabled { get; set; }
        public string DeviceModelsFilter { get; set; }
        public bool DeviceModelFilterEnabled { get; set; }
        public string CertAuth { get; set; }
    }
}
