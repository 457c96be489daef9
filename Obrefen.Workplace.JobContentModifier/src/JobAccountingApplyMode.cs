namespace Obrefen.Workplace.JobContentModifier
{
    /// <summary>
    /// Explicit int values fix the mapping if modes are stored or exchanged as numbers.
    /// </summary>
    public enum JobAccountingApplyMode : int
    {
        UpdateJobAccountingData = 0,

        InsertJobAccountingDataWhenClientDefaultAttributeExist = 1,

        InsertJobAccountingDataWhenClientDefaultAttributeDoesnotExist = 2
    }
}
