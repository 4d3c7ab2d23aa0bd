/*
 * Builds three media files and two camera records, then runs each filter over them in memory and
 * prints the accepted ids beside the WHERE fragment the filter writes. The single filters are
 * built once and reused inside the joined ones. The last lines do the same for a filter on camera
 * records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MediaAnalyzerCore;
using MediaAnalyzerCore.CustomFileStoreFilter;
using MetadataStore;
using MetadataStore.FBDB;
using CameraFilters = MediaAnalyzerCore.CustomCameraStoreFilter.FilterFactoryForFBDB;
using FileFilters = MediaAnalyzerCore.CustomFileStoreFilter.FilterFactoryForFBDB;

var files = new[]
{
    new MediaFile { FileId = 1, CameraId = 10, FileCreationDateTime = new DateTime(2024, 1, 1, 9, 0, 0), MediaFileType = MediaType.Photo },
    new MediaFile { FileId = 2, CameraId = 20, FileCreationDateTime = new DateTime(2024, 1, 2, 18, 0, 0), MediaFileType = MediaType.Video },
    new MediaFile { FileId = 3, CameraId = 10, FileCreationDateTime = new DateTime(2024, 1, 5, 12, 0, 0), MediaFileType = MediaType.Video },
};
var cameras = new[]
{
    new MediaAnalyzerCameraTableRecord { CameraId = 10, CameraType = CameraType.UsbCamera },
    new MediaAnalyzerCameraTableRecord { CameraId = 20, CameraType = CameraType.IPCamera },
};

var date = FileFilters.CreateDateFilter(new DateTime(2024, 1, 1), new DateTime(2024, 1, 2));
var camera = FileFilters.CreateCameraFilter(new List<int> { 10 });
var video = FileFilters.CreateMediaTypeFilter(MediaType.Video);
var ids = FileFilters.CreateFileFilter(new List<long> { 2, 3 });
var fileFilters = new (string Name, IFilter<MediaFile> Filter)[]
{
    ("date 1-2 Jan", date), ("camera 10", camera), ("video", video), ("file ids 2, 3", ids),
    ("date AND camera", date.AndWith(camera)), ("date OR video", date.OrWith(video)),
    ("ids XOR camera", ids.XorWith(camera)), ("(date AND camera) OR ids", date.AndWith(camera).OrWith(ids)),
};
foreach (var (name, filter) in fileFilters)
{
    // Check runs on each file in memory, and the printed WHERE text is never run anywhere. For
    // example, "ids XOR camera" takes files with id 2 or 3, or on camera 10, but not both: files 1
    // and 2.
    Print(name, files.Where(filter.Check).Select(f => f.FileId), filter);
}
var cameraFilter = CameraFilters.CreateCameraFilter(new List<int> { 20 });
// Camera ids are cast to long so that one Print serves both file ids and camera ids.
Print("camera record 20", cameras.Where(cameraFilter.Check).Select(c => (long)c.CameraId), cameraFilter);

static void Print<T>(string name, IEnumerable<long> accepted, IFilter<T> filter)
{
    // The cast reaches GetQueryCondition, which IFilter lacks, so a filter not derived from
    // Filter<T> throws here.
    Console.WriteLine($"{name}: accepts [{string.Join(", ", accepted)}]; WHERE {((Filter<T>)filter).GetQueryCondition()}");
}
