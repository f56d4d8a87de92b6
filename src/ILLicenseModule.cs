/// <summary>
/// Declared with no members.
/// </summary>
internal class ILLicenseModule
{
}
