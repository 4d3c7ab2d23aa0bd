/*
 * Builds one combined list of camera records from two database queries. GetCameraList starts with
 * an empty list and fills it first from the first query, then from the second, so rows from the
 * first query come first. Each loader runs its statement through QueryRows and maps every returned
 * row to a record holding an id, timestamp, name, a type derived from a column value and a status
 * string. Select is lazy, but each loader's AddRange enumerates it at once, so each query's rows
 * are fully mapped before the next query runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using DatabaseManagerSQLite;
using MetadataStore.FBDB;
using Settings.DBPersisters;

namespace MediaAnalyzerCore {
  public sealed class MediaAnalyzerCameraTableRecord {
    private int cameraId;

    private string cameraName;

    private CameraType cameraType;

    private DateTime cameraDateTime;

    private string status;

    [ColumnName("Camera_Id")]
    public int CameraId {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return this.cameraId;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      set {
        this.cameraId = value;
      }
    }

    [ColumnName("Camera_Name")]
    public string CameraName {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return this.cameraName;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      set {
        this.cameraName = value;
      }
    }

    [ColumnName("Camera_Type")]
    public CameraType CameraType {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return this.cameraType;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      set {
        this.cameraType = value;
      }
    }

    [ColumnName("Camera_DateTime")]
    public DateTime CameraDateTime {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return this.cameraDateTime;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      set {
        this.cameraDateTime = value;
      }
    }

    /// <summary>
    /// Status has no column mapping and a private setter, so only the two loaders in this class
    /// assign it.
    /// </summary>
    public string Status {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return this.status;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      private set {
        this.status = value;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static IEnumerable<MediaAnalyzerCore.MediaAnalyzerCameraTableRecord> GetCameraList() {
      List<MediaAnalyzerCore.MediaAnalyzerCameraTableRecord> list = new List<MediaAnalyzerCore.MediaAnalyzerCameraTableRecord>();
      MediaAnalyzerCore.MediaAnalyzerCameraTableRecord.AddCamerasFromFirstTable(list);
      MediaAnalyzerCore.MediaAnalyzerCameraTableRecord.AddCamerasFromSecondTable(list);
      return list;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void AddCamerasFromSecondTable(List<MediaAnalyzerCore.MediaAnalyzerCameraTableRecord> list) {
      // The unboxing casts need exact column types: id must hold an Int32, the timestamp a
      // DateTime and the name a string. A long id or a DBNull in any of these throws
      // InvalidCastException and aborts the whole list.
      IEnumerable<MediaAnalyzerCore.MediaAnalyzerCameraTableRecord> collection = Enumerable.Select<DataRow, MediaAnalyzerCore.MediaAnalyzerCameraTableRecord>(Enumerable.Cast<DataRow>(MediaAnalyzerCore.MediaAnalyzerCameraTableRecord.QueryRows(StringResources.StringResources.GetString(362))), delegate(DataRow data) {
        MediaAnalyzerCore.MediaAnalyzerCameraTableRecord mediaAnalyzerCameraTableRecord = new MediaAnalyzerCore.MediaAnalyzerCameraTableRecord();
        mediaAnalyzerCameraTableRecord.CameraId = (int)data[StringResources.StringResources.GetString(980)];
        mediaAnalyzerCameraTableRecord.CameraDateTime = (DateTime)data[StringResources.StringResources.GetString(1002)];
        mediaAnalyzerCameraTableRecord.CameraName = (string)data[StringResources.StringResources.GetString(1036)];
        // Only a type value whose text is exactly "0" means UsbCamera; every other value, including
        // null (which converts to an empty string), becomes IPCamera.
        mediaAnalyzerCameraTableRecord.CameraType = ((Convert.ToString(data[StringResources.StringResources.GetString(1062)], CultureInfo.InvariantCulture) == "0") ? CameraType.UsbCamera : CameraType.IPCamera);
        // Status comes from a different resource entry than the first loader uses, tagging each
        // record with the query that produced it.
        mediaAnalyzerCameraTableRecord.Status = StringResources.StringResources.GetString(1088);
        return mediaAnalyzerCameraTableRecord;
      });
      list.AddRange(collection);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void AddCamerasFromFirstTable(List<MediaAnalyzerCore.MediaAnalyzerCameraTableRecord> list) {
      // Mapping matches the second loader except that id and name are read from other column keys;
      // the timestamp and type keys are shared.
      IEnumerable<MediaAnalyzerCore.MediaAnalyzerCameraTableRecord> collection = Enumerable.Select<DataRow, MediaAnalyzerCore.MediaAnalyzerCameraTableRecord>(Enumerable.Cast<DataRow>(MediaAnalyzerCore.MediaAnalyzerCameraTableRecord.QueryRows(StringResources.StringResources.GetString(648))), delegate(DataRow data) {
        MediaAnalyzerCore.MediaAnalyzerCameraTableRecord mediaAnalyzerCameraTableRecord = new MediaAnalyzerCore.MediaAnalyzerCameraTableRecord();
        mediaAnalyzerCameraTableRecord.CameraId = (int)data[StringResources.StringResources.GetString(1106)];
        mediaAnalyzerCameraTableRecord.CameraDateTime = (DateTime)data[StringResources.StringResources.GetString(1002)];
        mediaAnalyzerCameraTableRecord.CameraName = (string)data[StringResources.StringResources.GetString(1114)];
        // The same exact "0" test as the second loader decides between UsbCamera and IPCamera.
        mediaAnalyzerCameraTableRecord.CameraType = ((Convert.ToString(data[StringResources.StringResources.GetString(1062)], CultureInfo.InvariantCulture) == "0") ? CameraType.UsbCamera : CameraType.IPCamera);
        mediaAnalyzerCameraTableRecord.Status = StringResources.StringResources.GetString(1140);
        return mediaAnalyzerCameraTableRecord;
      });
      list.AddRange(collection);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static DataRowCollection QueryRows(string statement) {
      // Disposing the command does not affect the returned rows, because FillDataSet hands back a
      // DataSet that holds its data in memory.
      IDMLManager defaultDMLManager = ApplicationDatabaseManager.GetDMLManager();
      using (SQLiteCommand command = new SQLiteCommand()) {
        command.CommandText = statement;
        DataSet dataSet = defaultDMLManager.FillDataSet(command);
        // Only the first table of the result is read; any further result sets from the statement
        // are ignored.
        DataTable dataTable = dataSet.Tables[0];
        return dataTable.Rows;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public MediaAnalyzerCameraTableRecord() {
    }
  }
}
