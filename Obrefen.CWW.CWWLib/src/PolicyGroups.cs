namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Links a firmware upgrade policy to a device group.
    /// </summary>
    public class PolicyGroups
    {
        public int PolicyGroupsId { get; set; }
        public int PrinterUpgradeFirmwarePolicyId { get; set; }
        public int GroupId { get; set; }
    }
}
