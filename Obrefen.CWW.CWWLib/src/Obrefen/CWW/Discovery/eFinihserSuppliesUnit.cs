// eFinihserSuppliesUnit: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
namespace Obrefen.CWW.Discovery
{
    /// <summary>
    /// Unit of a finisher supply (FinishingDeviceSupplyEntry.finisherSuppliesSupplyUnit), by the printer MIB supply-unit
    /// codes that Common.getFinisherUnitString labels: 18 items, 19 percent. DeviceFacade maps it to the feed's CounterUnitEnum.
    /// </summary>
    public enum eFinihserSuppliesUnit
    {
        sbEagleUnit18units = 18,
        sbEagleUnit19units = 19
    }
}
