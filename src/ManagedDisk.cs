namespace DiskUtils
{
    /// <summary>
    /// The storage object which stores the files and directories in each VDisk.
    /// </summary>
    internal struct VDisk
    {
        internal DiscUtils.DiscFileSystem FileSystem;
        internal List<DiscUtils.DiscFileSystemInfo> Items;
    }

    /// <summary>
    /// This static class exposes functionality needed to provide helpful results to managed code.
    /// </summary>
    internal static unsafe partial class ManagedDisk
    {
        /// <summary>
        /// Prepares the files held by the given storage.
        /// </summary>
        /// <param name="storage">The storage object which stores the files and directories in each VDisk.</param>
        /// <returns>1 if the files were prepared; 0 if no storage was given.</returns>
        internal static int PrepareFiles(void* storage)
        {
            // A null storage returns 0 before any cast or dereference, letting callers treat 0 as
            // "nothing prepared".
            if (storage == null)
            {
                return 0;
            }

            // The untyped pointer is reinterpreted as a VDisk pointer without any check, so
            // callers must pass only a VDisk pointer.
            PrepareStorage((VDisk*)storage);
            return 1;
        }

        /// <summary>
        /// Sets the items of the given VDisk to every directory and file on its file system.
        /// </summary>
        /// <param name="disk">The VDisk whose items are set.</param>
        private static void PrepareStorage(VDisk* disk)
        {
            var root = disk->FileSystem.Root;
            disk->Items = [.. root.GetDirectories("*", SearchOption.AllDirectories), .. root.GetFiles("*", SearchOption.AllDirectories)];
        }

        /// <summary>
        /// Unloads the sub module. There is nothing to free.
        /// </summary>
        internal static void UnloadSubModule()
        {
        }
    }
}
