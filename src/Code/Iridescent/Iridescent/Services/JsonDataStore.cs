/*
 * Keeps an in-memory observable collection of T that is saved to, and reloaded from, one JSON file
 * in the application's isolated storage. The constructor loads the file once. Commit overwrites
 * the file with the current Items. Rollback clears Items and reads the file again, so any change
 * made since the last Commit is discarded. The same Items instance is kept the whole time, so
 * anything bound to it sees the reload as ordinary collection changes.
 */
using Iridescent.Utils;
using System.Collections.ObjectModel;
using System.IO;
using System.IO.IsolatedStorage;
using System.Runtime.Serialization.Json;

namespace Iridescent.Services
{
    public class JsonDataStore<T> : IDataStore<T>
    {
        /// <summary>
        /// Both Commit and the loader use this file name, so two stores created with the same name
        /// read and write one file.
        /// </summary>
        private string _fileName;

        public JsonDataStore(string fileName)
        {
            _fileName = fileName;
            Items = new ObservableCollection<T>();
            LoadItemsFromIsolatedStorage();
        }

        public ObservableCollection<T> Items { get; private set; }

        public void Rollback()
        {
            // Reset memory to what's still in isolated storage
            LoadItemsFromIsolatedStorage();
        }

        public void Commit()
        {
            // Store data in isolated storage
            using (var iso = IsolatedStorageFile.GetUserStoreForApplication())
            using (var stream = iso.OpenFile(_fileName, FileMode.Create))
            {
                // Serialize the list of items to isolated storage
                var serializer = new
                    DataContractJsonSerializer(typeof(
                        ObservableCollection<T>));
                // FileMode.Create truncates an existing file, so after this call the file holds
                // only the current Items.
                serializer.WriteObject(stream, Items);
            }
        }

        private void LoadItemsFromIsolatedStorage()
        {
            // Load items from isolated storage
            using (var iso = IsolatedStorageFile.GetUserStoreForApplication())
            {
                // Items is cleared before the existence check. If no file exists yet, Items ends
                // up empty rather than keeping old entries.
                Items.Clear();

                // Load items if file already exists
                if (iso.FileExists(_fileName))
                {
                    using (var stream = iso.OpenFile(_fileName, FileMode.Open))
                    {
                        // The deserialized collection is handed to ForEach with Items.Add, so the
                        // existing Items instance is refilled instead of replaced.
                        var serializer = new
                           DataContractJsonSerializer(typeof(
                            ObservableCollection<T>));
                        ((ObservableCollection<T>)serializer.ReadObject(stream)).ForEach(Items.Add);
                    }
                }
            }
        }
    }
}
