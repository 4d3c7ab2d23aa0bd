/*
 * Checks the store filters in two ways. First each filter's Check is run over four fixed files.
 * Then, for each composite, the same files go into an in-memory SQLite table and the filter's
 * WHERE fragment is run against it. The test passes only when both ways pick the same ids, so it
 * ties the in-memory logic to the SQL text.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.Linq;
using MediaAnalyzerCore;
using MediaAnalyzerCore.CustomFileStoreFilter;
using MetadataStore;
using MetadataStore.FBDB;
using Xunit;
using CameraFilters = MediaAnalyzerCore.CustomCameraStoreFilter.FilterFactoryForFBDB;
using FileFilters = MediaAnalyzerCore.CustomFileStoreFilter.FilterFactoryForFBDB;

public class FilterTests
{
    private static MediaFile File(long id, int cameraId, DateTime created, MediaType type = MediaType.Photo)
    {
        return new MediaFile { FileId = id, CameraId = cameraId, FileCreationDateTime = created, MediaFileType = type };
    }

    // Day before the range, start day at dawn, end day late, day after the range.
    private static readonly MediaFile[] s_files =
    {
        File(1, 10, new DateTime(2024, 1, 1, 23, 0, 0)),
        File(2, 10, new DateTime(2024, 1, 2, 0, 30, 0)),
        File(3, 20, new DateTime(2024, 1, 3, 18, 0, 0)),
        File(4, 20, new DateTime(2024, 1, 4, 0, 0, 0)),
    };

    /// <summary>
    /// The expected sets treat the range as whole days. File 2, at 2 Jan 00:30, is taken even
    /// though the start is 12:00. File 4, at 4 Jan 00:00, is left out.
    /// </summary>
    private static IFilter<MediaFile> Date()
    {
        // An end of 3 Jan 00:00 still takes in the whole of 3 Jan.
        return FileFilters.CreateDateFilter(new DateTime(2024, 1, 2, 12, 0, 0), new DateTime(2024, 1, 3));
    }

    /// <summary>
    /// Ids come back in s_files order, which is ascending, so expected arrays must list ids in
    /// ascending order.
    /// </summary>
    private static long[] Accepted(IFilter<MediaFile> filter)
    {
        return s_files.Where(filter.Check).Select(f => f.FileId).ToArray();
    }

    [Fact]
    public void FactoryFiltersAcceptTheRightObjects()
    {
        // Camera 30 matches no file, so only files 3 and 4, both on camera 20, are accepted.
        Assert.Equal(new long[] { 3, 4 }, Accepted(FileFilters.CreateCameraFilter(new List<int> { 20, 30 })));
        Assert.Equal(new long[] { 1, 4 }, Accepted(FileFilters.CreateFileFilter(new List<long> { 1, 4 })));

        var cameraFilter = CameraFilters.CreateCameraFilter(new List<int> { 7 });
        Assert.True(cameraFilter.Check(new MediaAnalyzerCameraTableRecord { CameraId = 7 }));
        Assert.False(cameraFilter.Check(new MediaAnalyzerCameraTableRecord { CameraId = 8 }));
    }

    [Fact]
    public void MediaTypeFilterMatchesTheFileType()
    {
        var photo = File(1, 1, DateTime.Today, MediaType.Photo);
        var video = File(2, 1, DateTime.Today, MediaType.Video);
        var photoFilter = FileFilters.CreateMediaTypeFilter(MediaType.Photo);
        var videoFilter = FileFilters.CreateMediaTypeFilter(MediaType.Video);
        Assert.True(photoFilter.Check(photo));
        Assert.False(photoFilter.Check(video));
        Assert.True(videoFilter.Check(video));
        Assert.False(videoFilter.Check(photo));
    }

    /// <summary>
    /// Date() is called afresh for each case, so no filter instance is shared between cases.
    /// </summary>
    public static IEnumerable<object[]> Composites()
    {
        var camera10 = FileFilters.CreateCameraFilter(new List<int> { 10 });
        var ids = FileFilters.CreateFileFilter(new List<long> { 2, 4 });
        yield return new object[] { "date", Date(), new long[] { 2, 3 } };
        yield return new object[] { "and", Date().AndWith(camera10), new long[] { 2 } };
        yield return new object[] { "or", Date().OrWith(ids), new long[] { 2, 3, 4 } };
        // Camera 10 takes files 1 and 2, and ids take files 2 and 4. File 2 matches both, so it
        // drops out, leaving 1 and 4.
        yield return new object[] { "xor", camera10.XorWith(ids), new long[] { 1, 4 } };
        // Camera10 AND ids gives {2}. Date XOR ids is {2,3} against {2,4}, which gives {3,4}.
        // OR-ing the two gives {2,3,4}.
        yield return new object[] { "nested", camera10.AndWith(ids).OrWith(Date().XorWith(ids)), new long[] { 2, 3, 4 } };
    }

    [Theory]
    [MemberData(nameof(Composites))]
    public void CompositeCheckAndQueryConditionTakeTheSameFiles(string name, IFilter<MediaFile> filter, long[] expected)
    {
        Assert.Equal(expected, Accepted(filter));

        using (var connection = new SQLiteConnection("Data Source=:memory:"))
        {
            connection.Open();
            new SQLiteCommand("CREATE TABLE Files (FileId INTEGER, CameraId INTEGER, FileCreationDateTime TEXT)", connection).ExecuteNonQuery();
            foreach (var file in s_files)
            {
                var insert = new SQLiteCommand("INSERT INTO Files VALUES (@id, @camera, @created)", connection);
                insert.Parameters.AddWithValue("@id", file.FileId);
                insert.Parameters.AddWithValue("@camera", file.CameraId);
                // Fixed-width invariant text sorts as time does, so SQLite's text comparisons
                // order these values correctly.
                insert.Parameters.AddWithValue("@created", file.FileCreationDateTime.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture));
                insert.ExecuteNonQuery();
            }
            // The fragment is pasted in as is. ORDER BY matches the ascending order of the
            // expected array.
            var select = new SQLiteCommand("SELECT FileId FROM Files WHERE " + ((Filter<MediaFile>)filter).GetQueryCondition() + " ORDER BY FileId", connection);
            var selected = new List<long>();
            using (var reader = select.ExecuteReader())
            {
                while (reader.Read())
                {
                    selected.Add(reader.GetInt64(0));
                }
            }
            Assert.True(expected.SequenceEqual(selected), name);
        }
    }
}
