/*
 * Holds one media file row, with each stored column exposed as a property. The creation time is
 * stored as text, and FileCreationDateTime converts it in both directions. The setter formats the
 * value with a resource pattern in invariant culture. The getter first parses that same pattern;
 * if that fails, it collects the digit runs from the text and reads them as month, day, year,
 * hour, minute and second. MediaFileType is an enum view over the numeric FileType, and ToString
 * prints each column value on its own labelled line.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using MetadataStore.FBDB;

namespace MediaAnalyzerCore {
  public sealed class MediaFile {
    private long fileId;

    private string fileParentFolder;

    private string fileName;

    private string fileCreationTime;

    private long fileSize;

    private long fileType;

    private string logString;

    private long cameraId;

    [ColumnName("FILE_ID")]
    public long FileId {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return this.fileId;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      set {
        this.fileId = value;
      }
    }

    [ColumnName("FILE_PARENT_FOLDER")]
    public string FileParentFolder {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return this.fileParentFolder;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      set {
        this.fileParentFolder = value;
      }
    }

    [ColumnName("FILE_NAME")]
    public string FileName {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return this.fileName;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      set {
        this.fileName = value;
      }
    }

    [ColumnName("FILE_CREATION_TIME")]
    public string FileCreationTime {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return this.fileCreationTime;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      set {
        this.fileCreationTime = value;
      }
    }

    public DateTime FileCreationDateTime {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        DateTime result;
        // A null FileCreationTime fails TryParseExact and then throws NullReferenceException
        // inside ExtractNumbers. Text with fewer than six digit runs throws
        // ArgumentOutOfRangeException in ToDateTime.
        if (false == DateTime.TryParseExact(this.FileCreationTime, StringResources.StringResources.GetString(1164), CultureInfo.InvariantCulture, DateTimeStyles.None, out result)) {
          result = MediaAnalyzerCore.MediaFile.ToDateTime(MediaAnalyzerCore.MediaFile.ExtractNumbers(this.FileCreationTime));
        }
        return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      set {
        this.FileCreationTime = value.ToString(StringResources.StringResources.GetString(1164), CultureInfo.InvariantCulture);
      }
    }

    [ColumnName("FILE_SIZE")]
    public long FileSize {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return this.fileSize;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      set {
        this.fileSize = value;
      }
    }

    [ColumnName("FILE_TYPE")]
    public long FileType {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return this.fileType;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      set {
        this.fileType = value;
      }
    }

    public MediaType MediaFileType {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        // FileType is narrowed to int before the enum cast, so only values within int range map
        // directly to a MediaType.
        return (MediaType)((int)this.FileType);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      set {
        this.FileType = (int)value;
      }
    }

    [ColumnName("LOG_STRING")]
    public string LogString {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return this.logString;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      set {
        this.logString = value;
      }
    }

    [ColumnName("CAMERA_ID")]
    public long CameraId {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return this.cameraId;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      set {
        this.cameraId = value;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static List<int> ExtractNumbers(string s) {
      string digits = string.Empty;
      List<int> numbers = new List<int>();
      foreach (char c in s) {
        if (char.IsNumber(c)) {
          digits += c;
        } else if (!string.IsNullOrEmpty(digits)) {
          numbers.Add(int.Parse(digits));
          digits = string.Empty;
        }
      }
      // This catches a digit run that ends the string, since the loop only flushes a run when a
      // non-digit follows it.
      if (!string.IsNullOrEmpty(digits)) {
        numbers.Add(int.Parse(digits));
      }
      return numbers;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static DateTime ToDateTime(IList<int> time) {
      int month = time[0];
      int day = time[1];
      int year = time[2];
      int hour = time[3];
      int minute = time[4];
      int second = time[5];
      return new DateTime(year, month, day, hour, minute, second);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override string ToString() {
      // Each label comes from a resource entry and every value ends with a newline, including the
      // last. Null strings print as empty text because concatenation treats null as empty.
      return StringResources.StringResources.GetString(1204) + this.FileId + Environment.NewLine + StringResources.StringResources.GetString(1228) + this.FileParentFolder + Environment.NewLine + StringResources.StringResources.GetString(1272) + this.FileName + Environment.NewLine + StringResources.StringResources.GetString(1296) + this.FileCreationTime + Environment.NewLine + StringResources.StringResources.GetString(1340) + this.FileSize + Environment.NewLine + StringResources.StringResources.GetString(1366) + this.FileType + Environment.NewLine + StringResources.StringResources.GetString(1392) + this.LogString + Environment.NewLine + StringResources.StringResources.GetString(1420) + this.CameraId + Environment.NewLine;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public MediaFile() {
    }
  }
}
