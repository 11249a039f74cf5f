/*
 * Tests ManagedDisk.PrepareFiles on an in-memory FAT floppy passed by pointer, and on a null
 * pointer.
 */
using DiscUtils;
using DiscUtils.Fat;
using Xunit;

namespace DiskUtils;

public unsafe class ManagedDiskTests
{
    [Fact]
    public void PrepareFilesListsEveryDirectoryAndFile()
    {
        var disk = new VDisk { FileSystem = FatFileSystem.FormatFloppy(new MemoryStream(), FloppyDiskType.HighDensity, "T") };
        disk.FileSystem.CreateDirectory("A/B");
        disk.FileSystem.OpenFile("A/B/F.TXT", FileMode.Create).Dispose();

        Assert.Equal(1, ManagedDisk.PrepareFiles(&disk));
        // Expected order puts each parent before its children, and directory names end in a slash.
        Assert.Equal(["A/", "A/B/", "A/B/F.TXT"], disk.Items.Select(i => i.FullName));
        Assert.Equal(0, ManagedDisk.PrepareFiles(null));
    }
}
