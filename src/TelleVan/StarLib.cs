/// <summary>
/// Declares a parameterless delegate, an empty-line behavior enum and an interface notified on
/// cache release and restore.
/// </summary>
public delegate void OnCollectPropDeadHandle();

namespace TelleVan
{
    #region Class Enum

    public enum EmptyLineBehavior
    {
        NoColumns,
        EmptyColumn,
        Ignore,
        EndOfFile
    }

    public interface ICachable
    {
        void OnReleaseToCache();

        void OnRestoreFromCache();
    }
    #endregion

}
