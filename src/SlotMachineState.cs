/// <summary>
/// The states of a slot machine: default, required, running and ended.
/// </summary>
public enum SlotMachineState
{
    SlotDefault,
    SlotRequire,
    SlotRun,
    SlotEnd,
}
