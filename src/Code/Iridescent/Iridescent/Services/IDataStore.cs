using System.Collections.ObjectModel;

namespace Iridescent.Services
{
    // A store of items kept in memory, committed to and rolled back from storage
    public interface IDataStore<T>
    {
        ObservableCollection<T> Items { get; }

        void Commit();

        /// <summary>
        /// Returns Items to the last Commit, or to empty when there has been none since a wipe.
        /// </summary>
        void Rollback();
    }
}
