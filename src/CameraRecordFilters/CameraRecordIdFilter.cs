/*
 * Matches camera table records whose CameraId appears in a collection of allowed ids.
 * CameraRecordFilterAdapter casts its wrapped filter to this type and joins GetCameraIds into an
 * IN list, so one collection drives both Check and the query text.
 */
using System;
using System.Collections.Generic;

namespace CameraRecordFilters
{
    using MetadataStore;
    using MediaAnalyzerCore;

    internal sealed class CameraRecordIdFilter : IFilter<MediaAnalyzerCameraTableRecord>
    {
        /// <summary>
        /// Stores the caller's collection by reference, not a copy, so later edits to it change
        /// later Check results and queries.
        /// </summary>
        private ICollection<int> _cameraIds;
        public CameraRecordIdFilter(ICollection<int> cameraIds)
        {
            SetCameraIds(cameraIds);
        }
        
        /// <summary>
        /// Gets the allowed camera ids.
        /// </summary>
        public ICollection<int> GetCameraIds()
        {
            return _cameraIds;
        }

        /// <summary>
        /// Sets the allowed camera ids.
        /// </summary>
        private void SetCameraIds(ICollection<int> cameraIds)
        {
            _cameraIds = cameraIds;
        }
        /// <summary>
        /// Check MediaAnalyzerCameraTableRecord
        /// </summary>
        public bool Check(MediaAnalyzerCameraTableRecord o)
        {
            if (o == null)
            {
                throw new ArgumentNullException("o"); //$NON-NLS-1$
            }

            // An empty collection rejects every record.
            return GetCameraIds().Contains(o.CameraId);
        }
    }
}
