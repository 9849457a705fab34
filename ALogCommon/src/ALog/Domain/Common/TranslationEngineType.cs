/*
 * Parallel engine-version enums for Windows and NetApp, each with V1 as 1 and V2 as 4.
 */
namespace ALog.Domain.Common {

    public enum WindowsTranslationEngineType {
        Undefined = 0,
        V1 = 1,
        V2 = 4
    }

    public enum NetAppTranslationEngineType {
        Undefined = 0,
        V1 = 1,
        V2 = 4
    }
}
