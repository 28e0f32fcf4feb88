namespace AlsaTro.Resouces
{
    /// <summary>
    /// Where process_path_name starts a file path: the application root or the file repository
    /// (parameter FILE_REPOSITORY_ROOT).
    /// </summary>
    public enum EDirectoryLocation
    {
        absolute,
        relativeToRepository
    }
}
