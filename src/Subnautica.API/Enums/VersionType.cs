namespace Subnautica.API.Enums
{
    /// <summary>
    /// Outcome of a check against the server. NewVersionNotFound is the default and means all is well.
    /// </summary>
    public enum VersionType
    {
        NewVersionNotFound,
        NewVersionFound,
        EmptyContent,
        SerializeError,
        ExceptionError
    }
}
