using System;
using System.Xml.Serialization;


namespace CaldaNex.Utilities
{
    public interface IActionLogGroup
    {
        /// <summary>
        /// Action log groups. PruneData is given a TimeSpan that sets how far back data is kept.
        /// </summary>
        void Insert(ActionLogGroup group);
        void Update(ActionLogGroup group);
        ActionLogGroup[] GetAll();
        void DeleteAll();
        void Delete(string groupID);
        void PruneData(TimeSpan importantPeriod);
    }
}
