/*
 * Whether logs are collected with or without an agent; zero is Undefined.
 */
namespace ALog.Domain.LogTargets
{
    public enum CollectionType
    {
        Undefined = 0,
        Agentless = 1,
        Agent = 2
    }
}
