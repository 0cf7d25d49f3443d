/// <summary>
/// The native module handle type that ModuleInstance and FRScriptExecutor hold pointers to.
/// </summary>
internal struct HINSTANCE__
{
}
