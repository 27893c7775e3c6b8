/*
 * Declares three enumerations for log categories, device kinds and printer programming languages.
 */
namespace Common
{
    public enum LogType
    {
        Print,
        Error,
    }

    public enum DeviceType
    {
        COM,
        LPT,
        DRV,
        TCP,
    }

    public enum ProgrammingLanguage
    {
        ZPL,
        EPL,
        CPCL,
    }
}
